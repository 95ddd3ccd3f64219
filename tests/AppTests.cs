/*
 * Runs the app in-process under FormsHost, with every HttpClient request proxied to BookServer, so
 * the app's fixed URLs are answered from book.json. Start re-runs the splash load, which refills
 * the shared tdata.totaldata. The tests then press entries of the tap list that Host.Show returns.
 * Unreachable points the proxy at a dead port to reach the app's catch paths.
 */
using System.Diagnostics;
using System.Net;
using FormsHost;
using LabelHtml.Forms.Plugin.Abstractions;
using Milelin;
using Milelin.model;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xunit;

// Drives the app as FormsHost starts it, against BookServer as the proxy on a port of the tests' own.
public class AppTests
{
    static AppTests()
    {
        Host.Init();
        BookServer.Server.Start("18089");
        // Static field initializers run before this body, so Server is already built though it is
        // declared below.
        HttpClient.DefaultProxy = Server;
    }

    static readonly WebProxy Server = new WebProxy("http://127.0.0.1:18089");

    // Starts the app and returns the main screen's taps: the "i" item, then each row's left and right card.
    static List<Action> Start()
    {
        // The app's await continuations then queue on Host's posted list, which Host.Show drains
        // on this thread.
        SynchronizationContext.SetSynchronizationContext(Host.MainThread);
        new App().SendStart();
        return Host.Show();
    }

    // Opens a page while the server can't be reached, checks that it alerts and hides its loader, and returns it.
    static Page Unreachable(Func<Page> open)
    {
        var output = new StringWriter();
        Console.SetOut(output);
        // Nothing answers on port 1, while NetworkCheck still reports a network, so the app takes
        // its catch path rather than its offline branch.
        HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:1");
        Application.Current.MainPage.Navigation.PushAsync(open());
        var page = Host.WaitLoaded();
        // The proxy is restored before the asserts, so a failure here does not leave later tests
        // without the server.
        HttpClient.DefaultProxy = Server;
        Assert.Contains("! JSONParsing: ", output.ToString());
        Assert.False(Host.Loading(page));
        return page;
    }

    static IEnumerable<string> Titles(Page page) =>
        page.FindByName<ListView>("listviewArticles").TemplatedItems.Select(cell => ((Articles)cell.BindingContext).post_title);

    [Fact]
    public void Start_LoadsChaptersAndPairsThemIntoRows()
    {
        Start();
        var page = Host.ShownPage();
        Assert.IsType<MainContent>(page);
        Assert.Single(page.Navigation.NavigationStack);
        var rows = ((show_data)page.BindingContext).Section;
        Assert.Equal(new[] { "1", "3" }, rows.Select(row => row.Item1.postid));
        Assert.Equal(new[] { "2", "4" }, rows.Select(row => row.Item2.postid));

        // Dropping the fourth chapter leaves three; a new MainContent still starts its rows at 1
        // and 3, so the odd last chapter keeps a row of its own.
        tdata.totaldata.data.RemoveAt(3);
        rows = ((show_data)new MainContent().BindingContext).Section;
        Assert.Equal(new[] { "1", "3" }, rows.Select(row => row.Item1.postid));

        Assert.IsType<SplashPage>(Unreachable(() => new SplashPage()));
    }

    [Fact]
    public void ChapterCards_OpenTheirArticles_LeftAndRight()
    {
        var taps = Start();
        // Index 0 is the i item, so 3 is the second row's left card and 4 is its right card.
        taps[3]();
        Assert.Equal(new[] { "Letters", "Memos" }, Titles(Host.WaitLoaded()));
        Application.Current.MainPage.Navigation.PopAsync();
        taps[4]();
        Assert.Empty(Titles(Host.WaitLoaded()));

        Unreachable(() => new ArticalesPage("1"));
    }

    [Fact]
    public void ArticleRow_OpensItsText()
    {
        Start()[3]();
        Host.Show()[1]();
        Assert.Equal("<p>A memo names its sender and date.</p>", Host.WaitLoaded().FindByName<HtmlLabel>("hcontent").Text);
        Application.Current.MainPage.Navigation.PopAsync();
        Host.Show()[1]();
        Assert.IsType<ArticlesDetails>(Host.ShownPage());

        // An id with no article gets an empty body from BookServer, and the page must still hide
        // its loader.
        Application.Current.MainPage.Navigation.PushAsync(new ArticlesDetails("99"));
        Assert.False(Host.Loading(Host.WaitLoaded()));
        Unreachable(() => new ArticlesDetails("31"));
    }

    [Fact]
    public void InfoItem_OpensPopup()
    {
        Start()[0]();
        Assert.IsType<PopupPage>(Host.ShownPage());
        PopupNavigation.Instance.PopAsync();
    }

    [Fact]
    public void Offline_AlertsAndHidesLoader()
    {
        var host = Process.Start(new ProcessStartInfo("unshare", $"-n dotnet {AppContext.BaseDirectory}FormsHost.dll") { RedirectStandardInput = true, RedirectStandardOutput = true });
        // With its input closed, the host reads null and quits right after showing its first page.
        host.StandardInput.Close();
        var output = host.StandardOutput.ReadToEnd();
        Assert.Contains("! JSONParsing: No network is available. [Ok]", output);
        Assert.DoesNotContain("(loading)", output);
    }
}
