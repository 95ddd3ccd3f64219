// Stand-in for the phone platform that starts the app: it shows the shown page as text, numbers what can
// be tapped, and reads commands: a number taps, b goes back, q or the end of input quits.
using System.Collections.Concurrent;
using System.Text;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace FormsHost
{
    public static class Host
    {
        static readonly List<Action> taps = new List<Action>();
        static readonly BlockingCollection<Action> posted = new BlockingCollection<Action>();

        // The app's main thread: what its awaits post here runs while the host waits for the shown page.
        public static readonly SynchronizationContext MainThread = new PostedContext();

        class PostedContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => posted.Add(() => d(state));
        }

        public static void Main()
        {
            Console.OutputEncoding = Encoding.UTF8;
            Init();
            SynchronizationContext.SetSynchronizationContext(MainThread);
            var app = new Milelin.App();
            app.SendStart();
            Show();
            string line;
            while ((line = Console.ReadLine()) != null && line != "q")
            {
                if (line == "b" && PopupNavigation.Instance.PopupStack.Count > 0) PopupNavigation.Instance.PopAsync();
                else if (line == "b") app.MainPage.Navigation.PopAsync();
                else if (int.TryParse(line, out int number) && number >= 1 && number <= taps.Count) taps[number - 1]();
                else Console.WriteLine($"nothing numbered {line}");
                Show();
            }
        }

        public static void Init()
        {
            Device.PlatformServices = new PlatformServices();
            DependencyService.Register<ISystemResourcesProvider, SystemResources>();
            MessagingCenter.Subscribe<Page, AlertArguments>(typeof(Host), Page.AlertSignalName, (page, alert) =>
            {
                Console.WriteLine($"! {alert.Title}: {alert.Message} [{alert.Cancel}]");
                alert.SetResult(false);
            });
        }

        public static Page ShownPage()
        {
            var page = (Page)PopupNavigation.Instance.PopupStack.LastOrDefault() ?? Application.Current.MainPage.Navigation.NavigationStack.Last();
            // A page holds its alerts until a platform shows it.
            page.IsPlatformEnabled = true;
            return page;
        }

        // Runs what the app posted, waiting ten seconds at most for more while the shown page has a loader running.
        public static Page WaitLoaded()
        {
            while (posted.TryTake(out var action, Loading(ShownPage()) ? 10000 : 0)) action();
            return ShownPage();
        }

        public static bool Loading(Element element) =>
            element is ActivityIndicator { IsVisible: true } || ((IElementController)element).LogicalChildren.Any(Loading);

        // Prints the shown page and returns its taps, in their numbers' order.
        public static List<Action> Show()
        {
            var page = WaitLoaded();
            taps.Clear();
            Console.WriteLine($"== {page.Title} ({page.GetType().Name})");
            foreach (var item in page.ToolbarItems) Tap($"toolbar {item.Text}", ((IMenuItemController)item).Activate);
            Walk(page);
            return taps;
        }

        static void Walk(Element element)
        {
            if (element is VisualElement { IsVisible: false }) return;
            if (element is ActivityIndicator) Console.WriteLine("(loading)");
            if (element is Label label) Console.WriteLine(label.Text);
            if (element is ImageButton button) Tap($"image {button.Source}", button.SendClicked);
            if (element is ListView list)
                for (int i = 0; i < list.TemplatedItems.Count; i++)
                {
                    var cell = list.TemplatedItems[i];
                    int row = i;
                    if (list.SelectionMode != ListViewSelectionMode.None) Tap("row", () => list.NotifyRowTapped(row, cell));
                    Walk(cell);
                }
            else
                foreach (var child in ((IElementController)element).LogicalChildren) Walk(child);
        }

        static void Tap(string text, Action action)
        {
            taps.Add(action);
            Console.WriteLine($"[{taps.Count}] {text}");
        }
    }
}
