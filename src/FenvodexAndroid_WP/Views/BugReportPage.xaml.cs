/*
 * Collects a bug report from the user and files it as a ticket, then shows either a brief success
 * message or a failure dialog. The navigation parameter, read in LoadState, sets IsInternal, which
 * picks the ticket project and whether the new ticket id is shown. On load, the email field is
 * prefilled and any screenshot held in App.LastPageScreenshot is previewed. Focus handlers
 * remember the last focused field so the Next button can step from email to summary to
 * description, and Submit is enabled only while email and summary are both non-empty.
 */
using Fenvodex.Device;
using Fenvodex.Models;
using Fenvodex.Services;
using Fenvodex.Strings;
using System;
using System.Threading.Tasks;
using Windows.Storage.Streams;
using Windows.UI.Popups;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media.Imaging;

namespace Fenvodex.Views
{
    public sealed partial class BugReportPage : Common.BasePage
    {
        /// <summary>
        /// Milliseconds the success message stays up before the page navigates back, passed to
        /// Task.Delay.
        /// </summary>
        private const int kSuccessToastDuration = 2500;

        /// <summary>
        /// Set by Field_GotFocus and never cleared, so NextButton_Click acts on the last field that
        /// got focus even after focus has moved elsewhere.
        /// </summary>
        private Control _lastFocusedField;

        public bool IsInternal { get; set; }

        public BugReportPage()
        {
            this.InitializeComponent();
            this.Loaded += BugReportPage_Loaded;
            this.NavigationHelper.LoadState += NavigationHelper_LoadState;
        }

        private void NavigationHelper_LoadState(object sender, Common.LoadStateEventArgs e)
        {
            // A null or non-bool parameter yields false, so only an explicit true marks the report
            // as internal.
            IsInternal = e.NavigationParameter is bool && (bool)e.NavigationParameter;
        }

        private void BugReportPage_Loaded(object sender, RoutedEventArgs e)
        {
            // A saved email wins; otherwise the current user's email is used, and an empty string
            // if that is null.
            string reporterEmail = LocalSettings.Instance.GetString(LocalSettingsKey.BugReportEmail);
            if (string.IsNullOrEmpty(reporterEmail))
            {
                reporterEmail = User.Current.Email ?? string.Empty;
            }
            ReporterEmail.Text = reporterEmail;
            if (App.LastPageScreenshot != null)
            {
                BitmapImage screenshotSource = new BitmapImage();
                screenshotSource.SetSource(App.LastPageScreenshot);
                ScreenshotImage.Source = screenshotSource;
                // SetSource reads the stream, so it is rewound to its start for any later read of
                // the same screenshot.
                App.LastPageScreenshot.Seek(0);
            }
        }

        private void RequiredField_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Both fields must hold at least one character; whitespace-only text still counts.
            SubmitButton.IsEnabled = !string.IsNullOrEmpty(ReporterEmail.Text) && !string.IsNullOrEmpty(Summary.Text);
        }

        private void Field_ChangeFocus(object sender, RoutedEventArgs e)
        {
            // Description is left out because there is no field after it for Next to move to.
            bool reporterOrSummaryHasFocus = (ReporterEmail.FocusState != FocusState.Unfocused || Summary.FocusState != FocusState.Unfocused);
            NextButton.Visibility = reporterOrSummaryHasFocus ? Visibility.Visible : Visibility.Collapsed;
        }

        private void Field_GotFocus(object sender, RoutedEventArgs e)
        {
            Field_ChangeFocus(sender, e);
            _lastFocusedField = sender as Control;
        }

        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            // The FocusState checks below run only when no field has yet raised Field_GotFocus.
            Control currentFocus = _lastFocusedField;
            if (currentFocus == null)
            {
                if (ReporterEmail.FocusState != FocusState.Unfocused)
                {
                    currentFocus = ReporterEmail;
                }
                else if (Summary.FocusState != FocusState.Unfocused)
                {
                    currentFocus = Summary;
                }
                else if (Description.FocusState != FocusState.Unfocused)
                {
                    currentFocus = Description;
                }
            }

            // With Description or nothing as the current field, the click does nothing.
            if (currentFocus == ReporterEmail)
            {
                Summary.Focus(FocusState.Programmatic);
            }
            else if (currentFocus == Summary)
            {
                Description.Focus(FocusState.Programmatic);
            }
        }

        private async void SubmitButton_Click(object sender, RoutedEventArgs args)
        {
            // Saved before submitting, so the next load prefills this email even if the upload
            // fails.
            LocalSettings.Instance.SetString(LocalSettingsKey.BugReportEmail, ReporterEmail.Text);
            // Commit any pending typing:
            ReporterEmail.IsEnabled = false;
            ReporterEmail.IsEnabled = true;
            Summary.IsEnabled = false;
            Summary.IsEnabled = true;
            Description.IsEnabled = false;
            Description.IsEnabled = true;
            LoadingPanel.Visibility = Visibility.Visible;
            LoadingSpinner.IsActive = true;
            // Stops a second submit while the requests are awaited; it is turned back on only on
            // failure.
            SubmitButton.IsEnabled = false;
            bool success = false;
            string project = IsInternal ? "WIN" : "EWB";
            string tag = (Reproducibility.SelectedItem as ComboBoxItem).Tag as string;
            string reportId = await Jira.CreateTicket(project, Summary.Text, Description.Text, ReporterEmail.Text, tag);
            // A null or empty id means ticket creation failed, so attachments are uploaded only
            // for a created ticket.
            if (!string.IsNullOrEmpty(reportId))
            {
                await Jira.UploadAttachments(reportId, null, null);
                success = true;
            }
            LoadingPanel.Visibility = Visibility.Collapsed;
            LoadingSpinner.IsActive = false;
            if (success)
            {
                MessageText.Text = ClientStrings.Instance.Get("issue_uploaded");
                if (IsInternal)
                {
                    MessageText.Text += "\nTicket: " + reportId;
                }
                MessageBox.Visibility = Visibility.Visible;
                await Task.Delay(kSuccessToastDuration);
                // Navigates back only if the user has not already left this page during the delay.
                if (App.ActivePage == this)
                {
                    // Report was submitted successfully, return back to previous page.
                    App.NavigateBack();
                }
            }
            else
            {
                // Re-enabled so the user can retry with the text they already entered.
                SubmitButton.IsEnabled = true;
                MessageDialog dialog = new MessageDialog(
                    ClientStrings.Instance.Get("uploading_issue_report_failed_message"),
                    ClientStrings.Instance.Get("uploading_issue_report_failed_title"));
                DialogManager.Show(dialog, false);
            }
        }
    }
}
