/*
 * Builds a page that lists items from tdata.totaldata.data two to a row and opens an article page
 * for a chosen post. The constructor loads the layout, then GetJSON pairs the items into DataPair
 * rows, binds them and hides the loader. The image-button and row-selection handlers each push
 * ArticalesPage with a postid, and the menu handler pushes a popup.
 */
using Rg.Plugins.Popup.Services;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Milelin.model;
using Rg.Plugins.Popup.Pages;
namespace Milelin
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MainContent : ContentPage
    {
        public MainContent()
        {
           
            InitializeComponent();

          
            // This runs after InitializeComponent because GetJSON sets ProgressLoader, which the
            // loaded layout supplies.
            GetJSON();
        }

        protected void Menu_ItemClicked(object sender, EventArgs e)
        {
            PopupNavigation.Instance.PushAsync(new PopupPage(), true);
        }

        public void GetJSON()
        {
            show_data show_Data = new show_data();

            
           
               
                // Counting from 1 makes odd counts the left items; with A, B, C this gives rows
                // (A, B) and (C, null), and the count ends at 4.
                int listcount = 1;
                data left = new data();
                foreach (var item in tdata.totaldata.data)
                {
                    if (listcount % 2 == 0)
                    {
                        // A row is added when its right-hand item arrives, so each row pairs the
                        // held left item with the current one.
                        show_Data.Section.Add(new DataPair(left, item));

                    }
                    else
                    {
                        left = item;
                        
                    }
                    listcount++;
                }
                // A last left item with no right-hand item gets a row of its own.
                if (listcount % 2 == 0)
                {
                    show_Data.Section.Add(new DataPair(left, null));
                }
            // The binding is set only after every row has been added.
            BindingContext = show_Data;
            ProgressLoader.IsVisible = false;
        }
        public void ItemClicked(object sender, EventArgs e)
        {
            // The postid comes from the tapped button's CommandParameter, turned into a string.
            var postid = (sender as ImageButton).CommandParameter.ToString();

            Navigation.PushAsync( new ArticalesPage(postid));
        }
        public void ItemClicked1(object sender, EventArgs e)
        {
            var postid = (sender as ImageButton).CommandParameter.ToString();

            Navigation.PushAsync(new ArticalesPage(postid));
        }
        public void listviewContacts_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            DataPair dp = e.SelectedItem as DataPair;

            // Selecting a row always opens the left item's post, even when it has a right-hand
            // item.
            Navigation.PushAsync(new ArticalesPage(dp.Item1.postid));

        }
    }
}
