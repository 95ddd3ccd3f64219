/*
 * Fetches a list of articles for a given id from a web endpoint, deserializes the JSON into
 * ArtclesList and binds its data collection to listviewArticles; tapping an item opens
 * ArticlesDetails with that item's id. The id constructor runs InitializeComponent before GetJSON
 * because GetJSON writes to the XAML-defined listviewArticles and ProgressLoader. A missing
 * network, a failed request or a failed parse is reported in an alert, and the loader is hidden
 * afterwards in each case.
 */
using Milelin.model;
using System;
using System.Net.Http;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace Milelin
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ArticalesPage : ContentPage
	{ 
		public ArticalesPage()
		{
	
		}
		public ArticalesPage (string postid)
		{
			InitializeComponent ();
            GetJSON(postid);
        }
        public async void GetJSON(string id)
        {
            if (NetworkCheck.IsInternet())
            {
                HttpClient client = new HttpClient();
                try
                {
                    var response = await client.GetAsync("http://www.articles.example/book_app/getArt.php?d=" + id);
                    response.EnsureSuccessStatusCode();
                    string result = await response.Content.ReadAsStringAsync();
                    ArtclesList artclelist = new ArtclesList();
                    // An empty response body skips parsing, so the fresh ArtclesList is what gets
                    // bound.
                    if (!result.Equals(""))
                    {
                        artclelist = Newtonsoft.Json.JsonConvert.DeserializeObject<ArtclesList>(result);
                    }

                    listviewArticles.ItemsSource = artclelist.data;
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

            // This sits after both the network and no-network branches, so the loader is hidden
            // whichever path ran.
            ProgressLoader.IsVisible = false;
        }
        public void listviewContacts_ItemSelected(object sender, ItemTappedEventArgs e)
        {

            Articles article = e.Item as Articles;

           Navigation.PushAsync(new ArticlesDetails(article.id));
        }



    }
}
