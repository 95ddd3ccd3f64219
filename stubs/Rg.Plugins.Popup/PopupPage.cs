// Stand-in for the Rg.Plugins.Popup package: a popup is a page that a platform shows above the navigation.
using Xamarin.Forms;
namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
    }
}
