/*
 * One article's body from JSON; the tests expect HTML in content.
 */
namespace Milelin.model
{
    public class details
    {
        public string content { get; set; }
    }
}
