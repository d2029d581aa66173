/*
 * A top app bar whose Back, Home and Next buttons drive navigation on whichever page the window's
 * root Frame is showing, and each button closes the bar once it has run. UpdateButtonVisibility
 * shows Back and Next only when that frame's history allows a step in that direction.
 */
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Controls.Primitives;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Input;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Navigation;

namespace Fenvodex.Views
{
    public partial class TopAppBar : AppBar
    {
        public TopAppBar()
        {
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Read fresh on each use: the window content must be a Frame and its content a BasePage or
        /// the casts throw, while a frame showing nothing yields null.
        /// </summary>
        private Common.BasePage CurrentPage
        {
            get
            {
                var frame = (Frame)Window.Current.Content;
                return (Common.BasePage)frame.Content;
            }
        }

        public void UpdateButtonVisibility()
        {
            if (this.CurrentPage != null && this.CurrentPage.Frame != null)
            {
                this.BackButton.Visibility = this.CurrentPage.Frame.CanGoBack ? Visibility.Visible : Visibility.Collapsed;
                this.NextButton.Visibility = this.CurrentPage.Frame.CanGoForward ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        protected virtual async void Back_Click(object sender, RoutedEventArgs e)
        {
            // GoBack is awaited, so the bar closes only after the page's back navigation
            // completes.
            await this.CurrentPage.GoBack(this.CurrentPage, new RoutedEventArgs());
            this.IsOpen = false;
        }

        protected virtual void Home_Click(object sender, RoutedEventArgs e)
        {
            this.CurrentPage.GoHome(this.CurrentPage, new RoutedEventArgs());
            this.IsOpen = false;
        }

        protected virtual void Next_Click(object sender, RoutedEventArgs e)
        {
            this.CurrentPage.GoForward(this.CurrentPage, new RoutedEventArgs());
            this.IsOpen = false;
        }
    }
}
