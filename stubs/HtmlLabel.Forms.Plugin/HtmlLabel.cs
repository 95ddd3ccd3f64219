// Stand-in for the HtmlLabel.Forms.Plugin package: a Label that holds the HTML text; a platform renderer would format it.
using Xamarin.Forms;
namespace LabelHtml.Forms.Plugin.Abstractions
{
    public class HtmlLabel : Label
    {
    }
}
