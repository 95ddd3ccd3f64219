/*
 * Loads one article's detail record by id from a web endpoint and shows the content of its first
 * detail entry in the hcontent label. The id constructor initializes the XAML controls before
 * calling GetJSON, which updates hcontent and ProgressLoader. A missing network, a failed request
 * or a failed parse is shown in an alert, and the loader is hidden afterwards either way.
 */
using Milelin.model;
using System;
using System.Linq;
using System.Net.Http;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace Milelin
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ArticlesDetails : ContentPage
	{
		public ArticlesDetails ()
		{
			InitializeComponent ();

		}
        public ArticlesDetails(string id)
        {
            InitializeComponent();
            GetJSON(id);
        }
        public async void GetJSON(string id)
        {
            if (NetworkCheck.IsInternet())
            {
                HttpClient client = new HttpClient();
                try
                {
                    var response = await client.GetAsync("http://www.articles.example/book_app/getArtByID.php?pid=" + id);
                    response.EnsureSuccessStatusCode();
                    string result = await response.Content.ReadAsStringAsync();
                    detailslist articleDetails = new detailslist();
                    if (!result.Equals(""))
                    {
                        articleDetails = Newtonsoft.Json.JsonConvert.DeserializeObject<detailslist>(result);
                    }

                    // Only the first detail entry is shown; if details is null or empty, the chain
                    // yields null and the label text is set to null.
                    hcontent.Text = articleDetails.details?.FirstOrDefault()?.content;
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
