/*
 * A user control that re-raises its check box's Checked and Unchecked events as its own Checked
 * and UnChecked, with itself as sender and empty arguments.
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
using Windows.UI.Xaml.Navigation;

using Fenvodex.Models;
using Windows.UI.Xaml.Media;

namespace Fenvodex.Views
{
    public sealed partial class TopicButton : UserControl
    {
        public event EventHandler Checked;
        public event EventHandler UnChecked;

        public Topic Topic { get; private set; }

        public TopicButton()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The sender passed on is this control, not the check box, so listeners such as
        /// TopicListView can read its DataContext.
        /// </summary>
        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (this.UnChecked != null)
                this.UnChecked(this, EventArgs.Empty);
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (this.Checked != null)
                this.Checked(this, EventArgs.Empty);
        }
    }
}
