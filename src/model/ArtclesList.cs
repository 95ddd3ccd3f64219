/*
 * JSON shape of an article list: a data array of article entries.
 */
using System.Collections.Generic;
namespace Milelin.model
{
    public class ArtclesList
    {
        public List<Articles> data { get; set; }
    }
}
