/*
 * One chapter entry from the category JSON; every field, postid included, is a string.
 */
namespace Milelin.model
{
    public class data
    {
        public string catname { get; set; }
        public string postid { get; set; }
        public string name { get; set; }
        public string chapter { get; set; }
    }
}
