using System;
using System.Collections.Generic;

namespace Fenvodex.Common
{
    /// <summary>
    /// Represents the method that will handle the <see cref="NavigationHelper.LoadState"/> event.
    /// </summary>
    public delegate void LoadStateEventHandler(object sender, LoadStateEventArgs e);

    /// <summary>
    /// Class used to hold the event data required when a page attempts to load state.
    /// </summary>
    public class LoadStateEventArgs : EventArgs
    {
        /// <summary>
        /// The parameter value passed to <see cref="Windows.UI.Xaml.Controls.Frame.Navigate(Type, object)"/>
        /// when this page was initially requested.
        /// </summary>
        public object NavigationParameter { get; private set; }

        /// <summary>
        /// A dictionary of state preserved by this page during an earlier
        /// session.  This will be null the first time a page is visited.
        /// </summary>
        public Dictionary<string, object> PageState { get; private set; }

        public LoadStateEventArgs(object navigationParameter, Dictionary<string, object> pageState)
            : base()
        {
            this.NavigationParameter = navigationParameter;
            this.PageState = pageState;
        }
    }
}
