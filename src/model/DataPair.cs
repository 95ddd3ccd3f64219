/*
 * Holds two chapter records as one row, in Item1 then Item2 order.
 */
using System;
namespace Milelin.model
{
    public class DataPair : Tuple<data, data>
    {
        public DataPair(data item1, data item2) : base(item1, item2)
        {
        }
    }
}
