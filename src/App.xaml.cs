using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace Milelin
{
	public partial class App : Application
	{
		public App()
		{
			InitializeComponent();

            // Designer previews stop here, so no splash page or navigation stack is built.
            if (DesignMode.IsDesignModeEnabled)
            {
                return;
            }

            MainPage = new NavigationPage(new SplashPage());
        }

		protected override void OnStart()
		{
			// Handle when your app starts
		}

		protected override void OnSleep()
		{
			// Handle when your app sleeps
		}

		protected override void OnResume()
		{
			// Handle when your app resumes
		}
	}
}
