/*
 * Keeps a static stack of message dialogs and shows only the newest one, cancelling the show
 * operations of all older ones. Show pushes a dialog and wraps its command handlers, and ShowTop
 * reconciles what is on screen with the stack. HideAll cancels every pending show but keeps the
 * entries, so a later ShowTop can display the top dialog again. An open settings flyout hides all
 * dialogs, and closing it or reactivating the window brings the top dialog back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI.Core;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Fenvodex.Utils;

namespace Fenvodex.Device
{
    /// <summary>
    /// Pairs a dialog with its pending show operation; a null ShowCommand means the dialog is
    /// currently not on screen.
    /// </summary>
    internal class DialogInfo
    {
        public MessageDialog Dialog { get; set; }
        public IAsyncOperation<IUICommand> ShowCommand { get; set; }
    }
    
    /// <summary>
    /// Manager for MessageDialogs that work around lack of WindowsPhone support for dismissing dialogs. In particular, shows the "topmost" dialog, if there's more than one.
    /// </summary>
    internal class DialogManager
    {
        /// <summary>
        /// Order matters: the last entry is the only one ShowTop displays.
        /// </summary>
        static List<DialogInfo> _stack = new List<DialogInfo>();
        static HashSet<SettingsFlyout> _openFlyouts = new HashSet<SettingsFlyout>();

        static DialogManager()
        {
            Window.Current.Activated += Window_Activated;
        }

        /// <summary>
        /// Ignores deactivation, and does nothing while any flyout is open or no dialog is stacked.
        /// </summary>
        async static void Window_Activated(object sender, WindowActivatedEventArgs e)
        {
            if (e.WindowActivationState != CoreWindowActivationState.Deactivated && _stack.Count > 0 && _openFlyouts.Count == 0)
            {
                await Task.Delay(100);
                // Checked again after the delay because a flyout may have opened or the stack
                // emptied while waiting.
                if (_stack.Count > 0 && _openFlyouts.Count == 0)
                    ShowTop();
            }
        }

        public static void SettingsFlyoutLoaded(SettingsFlyout flyout)
        {
            _openFlyouts.Add(flyout);
            HideAll();
        }

        public static void SettingsFlyoutUnloaded(SettingsFlyout flyout)
        {
            if (_openFlyouts.Contains(flyout))
                _openFlyouts.Remove(flyout);
            ShowTop();
        }

        /// <summary>
        /// Only hides dialogs; none are removed from the stack.
        /// </summary>
        public static void NotifyOfDialogClosure()
        {
            HideAll();
        }

        static void HideAll()
        {
            foreach (var d in _stack)
            {
                if (d.ShowCommand != null)
                {
                    try
                    {
                        d.ShowCommand.Cancel();
                    }
                    catch (Exception ex)
                    {
                        Logger.Warn("Exception cancelling DialogInfo.ShowCommand: {0}", ex);
                    }
                    // Clearing the operation marks the dialog as hidden so ShowTop will show it
                    // again.
                    d.ShowCommand = null;
                }
            }
        }

        public static void Show(MessageDialog dialog, bool permanent = false)
        {
            if (DeviceInfo.IsPhone)
            {
                // Dialogs on the phone show the commands in reverse order
                var numCommands = (uint)dialog.Commands.Count;

                // Moving each command to the end in reverse order flips the list, e.g. A,B,C
                // becomes C,B,A.
                foreach (var c in dialog.Commands.Reverse())
                {
                    dialog.Commands.Remove(c);
                    dialog.Commands.Add(c);
                }
                // Maps the index to its mirrored position, e.g. with 3 commands index 0 becomes 2.
                dialog.DefaultCommandIndex = numCommands - dialog.DefaultCommandIndex - 1;
                dialog.CancelCommandIndex = numCommands - dialog.CancelCommandIndex - 1;
            }
            
            var info = new DialogInfo() { Dialog = dialog };
            _stack.Add(info);
            foreach (var c in dialog.Commands)
            {
                var oldInvoked = c.Invoked;
                // A non-permanent dialog leaves the stack before the original handler runs; a
                // permanent one stays and is shown again after the handler.
                c.Invoked = (c2) =>
                {
                    if (!permanent)
                        _stack.Remove(info);
                    if (oldInvoked != null)
                    {
                        oldInvoked.Invoke(c2);
                    }

                    if (permanent)
                    {
                        info.ShowCommand = null;
                        ShowTop();
                    }
                };
            }

            ShowTop();
        }

        static void ShowTop()
        {
            for (int i = 0; i < _stack.Count; i++)
            {
                // Every entry below the top has its show operation cancelled.
                if (i < _stack.Count - 1)
                {
                    if (_stack[i].ShowCommand != null)
                    {
                        try
                        {
                            _stack[i].ShowCommand.Cancel();
                        }
                        catch (Exception ex)
                        {
                            Logger.Warn("Exception cancelling DialogInfo.ShowCommand: {0}", ex);
                        }
                        _stack[i].ShowCommand = null;
                    }
                }
                else if (_stack[i].ShowCommand == null)
                {
                    try
                    {
                        // If ShowAsync throws, ShowCommand stays null, so the next ShowTop call
                        // tries again.
                        _stack[i].ShowCommand = _stack[i].Dialog.ShowAsync();
                    }
                    catch (Exception ex)
                    {
                        Logger.Debug("Exception in MessageDialog.ShowAsync. Do you already have a dialog open? Exception: {0}", ex);
                    }
                }
            }
        }
    }
}
