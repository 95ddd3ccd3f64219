/*
 * One article entry from JSON; every field, id included, is a string.
 */
namespace Milelin.model
{
    public class Articles
    {
        public string id { get; set; }
        public string im { get; set; }
        public string post_title { get; set; }
    }
}
