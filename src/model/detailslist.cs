/*
 * JSON shape of an article's text: a details array of entries.
 */
using System.Collections.Generic;
namespace Milelin.model
{
    public class detailslist
    {
        public List<details> details { get; set; }
    }
}
