/*
 * Loads the chapter list once at startup: the constructor starts GetJSON without awaiting it, and
 * GetJSON fills the shared tdata.totaldata, then swaps the splash for MainContent. No network, a
 * failed request or a bad parse each end in an alert, with the splash still shown. The loader is
 * hidden after each of these paths.
 */
using Milelin.model;
using System;
using System.Net.Http;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace Milelin
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SplashPage : ContentPage
    {
        public SplashPage()
        {
            InitializeComponent();
            GetJSON();
        }
        public async void GetJSON()
        {
            if (NetworkCheck.IsInternet())
            {
                HttpClient client = new HttpClient();
                try
                {
                    var response = await client.GetAsync("http://www.articles.example/book_app/getCat.php");
                    // A non-success status throws here, so it reaches the alert with its message.
                    response.EnsureSuccessStatusCode();
                    string result = await response.Content.ReadAsStringAsync();
                    // This is set before MainContent is built, because the new page's rows are
                    // read from it.
                    tdata.totaldata = Newtonsoft.Json.JsonConvert.DeserializeObject<datalist>(result);

                    // MainContent takes the splash's place, so back from it leaves the app.
                    Navigation.InsertPageBefore(new MainContent(), this);
                    await Navigation.PopAsync();
                }
                catch (Exception ex)
                {
                    await DisplayAlert("JSONParsing", ex.Message, "Ok");
                }
                client.Dispose();
            }
            else
            {
                await DisplayAlert("JSONParsing", "No network is available.", "Ok");

            }

            ProgressLoader.IsVisible = false;
        }
    }
}
