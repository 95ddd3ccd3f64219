using Milelin.model;
using System;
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
                var response = await client.GetAsync("http://www.articles.example/book_app/getArtByID.php?pid=" + id);
                string result = await response.Content.ReadAsStringAsync();
                detailslist artclelist = new detailslist();
                if (!result.Equals(""))
                {
                    artclelist = Newtonsoft.Json.JsonConvert.DeserializeObject<detailslist>(result);
                }

                hcontent.Text = artclelist.details[0].content;

            }
            else
            {
                await DisplayAlert("JSONParsing", "No network is available.", "Ok");

            }

            ProgressLoader.IsVisible = false;
        }
    }
}
