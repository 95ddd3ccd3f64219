/*
 * Top-level shape of the category JSON: a data array of chapter records.
 */
using System.Collections.Generic;
namespace Milelin.model
{
    public class datalist
    {
        public List<data> data { get; set; }
    }
}
