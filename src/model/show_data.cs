/*
 * Rows of paired chapters; Section starts empty and cannot be replaced, only filled.
 */
using System.Collections.Generic;
namespace Milelin.model
{
    public class show_data
    {
        public List<DataPair> Section { get; } = new List<DataPair>();
    }
}
