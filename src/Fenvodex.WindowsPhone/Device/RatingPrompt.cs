using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.System;
using Windows.UI.Popups;
using Fenvodex.Static;
using Fenvodex.Utils;
using Fenvodex.Services;
using Fenvodex.Strings;
namespace Fenvodex.Device
{
	/// <summary>
	/// Class for rating the app.
	/// </summary>
	public static class RatingPrompt
	{
		#region Constants

		/// <summary>
		/// Represents the form rating state where user has rated the app.
		/// </summary>
		private const string kRatingStateYes = "yes";

		/// <summary>
		/// Represents the form rating state where user has declined to rate the app.
		/// </summary>
		private const string kRatingStateNo = "no";

		/// <summary>
		/// Represents the form rating state where user wanted to be prompted again
		/// later to rate the app.
		/// </summary>
		private const string kRatingStateLater = "later";

		#endregion // Constants

		#region Private Class Members

		/// <summary>
		/// Display thresholds, in seconds where they are times. All but the crash interval default
		/// to int.MaxValue, so a missing config key effectively keeps the prompt from showing.
		/// </summary>
		private static int minLaunchesToDisplayRateMe;
		private static int minTimeToDisplayRateMe;
		private static int minTimeToDisplayRateMeAfterRateLater;
		private static int minSessionTimeToDisplayRateMe;
		private static int minDetailViewsSinceLastCrash;
		private static int minTimeSinceLastCrash;

		/// <summary>
		/// Seconds since the epoch representing when the current application session started.
		/// </summary>
		private static int appLaunchTime = DateUtils.TimeSinceEpoch();

		#endregion // Private Class Members

		#region Constructors

		/// <summary>
		/// Runs once per process, so the launch count rises by exactly one per app launch. Init()
		/// forces this to happen at startup rather than on the first TryToShow.
		/// </summary>
		static RatingPrompt()
		{
			// Record if this is a first launch
			if (!LocalSettings.Instance.IsSet(LocalSettingsKey.RatingPromptFirstLaunchTime))
			{
				// Written only once, so usage time is always measured from the very first launch.
				LocalSettings.Instance.SetInt(LocalSettingsKey.RatingPromptFirstLaunchTime, DateUtils.TimeSinceEpoch());
			}

			// Record each launch
			int launchCount = LocalSettings.Instance.GetInt(LocalSettingsKey.RatingPromptLaunchCount);
			LocalSettings.Instance.SetInt(LocalSettingsKey.RatingPromptLaunchCount, launchCount + 1);

			// Read the display thresholds from the app config
			minLaunchesToDisplayRateMe = AppConfig.Instance.Get("MinLaunchesToDisplayRateMe", int.MaxValue);
			minTimeToDisplayRateMe = AppConfig.Instance.Get("MinTimeToDisplayRateMe", int.MaxValue);
			minTimeToDisplayRateMeAfterRateLater = AppConfig.Instance.Get("MinTimeToDisplayRateMeAfterRateLater", int.MaxValue);
			minSessionTimeToDisplayRateMe = AppConfig.Instance.Get("MinSessionTimeToDisplayRateMe", int.MaxValue);
			minDetailViewsSinceLastCrash = AppConfig.Instance.Get("HappyUserMinimumDetailViewsSinceLastCrash", int.MaxValue);
			// Config gives days, converted here to seconds. The 365-day default becomes 365 * 24 *
			// 60 * 60 = 31,536,000. Values above about 24,855 days overflow int.
			minTimeSinceLastCrash = AppConfig.Instance.Get("HappyUserMinimumDaysSinceLastCrash", 365) * TimeSpanUtilities.HOURS_PER_DAY * TimeSpanUtilities.MINUTES_PER_HOUR * TimeSpanUtilities.SECONDS_PER_MINUTE;
		}

		#endregion // Constructors

		#region Public Class Methods

		/// <summary>
		/// Perform any initialization methods that need to run early.
		/// </summary>
		public static void Init()
		{
			// Empty function for triggering the static class constructor to run early.
		}

		/// <summary>
		/// Record the fact that the app has crashed.
		/// </summary>
		public static void RecordCrash()
		{
			// A crash restarts both happy-user checks: the time since the crash and the
			// detail-view count.
			LocalSettings.Instance.SetInt(LocalSettingsKey.RatingPromptLastCrashTime, DateUtils.TimeSinceEpoch());
			LocalSettings.Instance.SetInt(LocalSettingsKey.RatingPromptDetailViewsSinceLastCrash, 0);
		}

		/// <summary>
		/// Record the fact that the user has viewd a detail page.
		/// </summary>
		public static void RecordDetailView()
		{
			int detailViews = LocalSettings.Instance.GetInt(LocalSettingsKey.RatingPromptDetailViewsSinceLastCrash);
			LocalSettings.Instance.SetInt(LocalSettingsKey.RatingPromptDetailViewsSinceLastCrash, detailViews + 1);
		}

		/// <summary>
		/// Try to show the rating prompt
		/// </summary>
		public static async Task TryToShow()
		{
			// One timestamp serves every check below and the stored show time, so they agree.
			int time = DateUtils.TimeSinceEpoch();

			// Ensure conditions have been met to display the rating prompt
			string ratingState = LocalSettings.Instance.GetString(LocalSettingsKey.RatingPromptRatingState);
			
			// First ensure device has network connectivity so the dialog isn't displayed offline
			bool conditionsHaveBeenMet = DeviceInfo.IsNetworkOnline;

			// Determine if the form has already been filled
			conditionsHaveBeenMet &= !string.Equals(ratingState, kRatingStateYes);
			// "yes" and "no" are final; once recorded, the prompt never shows again.
			conditionsHaveBeenMet &= !string.Equals(ratingState, kRatingStateNo);

			// Determine if form was filled 'Maybe Later' and the time period has sufficiently elapsed since
			bool hasBeenSufficientTimeSinceRateLater = !string.Equals(ratingState, kRatingStateLater) ||
				 (time - LocalSettings.Instance.GetInt(LocalSettingsKey.RatingPromptLastShowTime) >= minTimeToDisplayRateMeAfterRateLater);
			// The "later" wait counts from when the prompt was last shown (stored below), not from
			// when the user answered.
			conditionsHaveBeenMet &= hasBeenSufficientTimeSinceRateLater;

			// Determine if the minimum launches constraint has been met
			conditionsHaveBeenMet &= (LocalSettings.Instance.GetInt(LocalSettingsKey.RatingPromptLaunchCount) >= minLaunchesToDisplayRateMe);

			// Determine if the user has been using the app for a sufficient period of time
			conditionsHaveBeenMet &= time - LocalSettings.Instance.GetInt(LocalSettingsKey.RatingPromptFirstLaunchTime) >= minTimeToDisplayRateMe;

			// Determine if the user has been using the app for a sufficient session time
			conditionsHaveBeenMet &= (time - appLaunchTime) >= minSessionTimeToDisplayRateMe;

			// Determine if the user has been happy enough since the last crash
			conditionsHaveBeenMet &= LocalSettings.Instance.GetInt(LocalSettingsKey.RatingPromptDetailViewsSinceLastCrash) >= minDetailViewsSinceLastCrash;
			conditionsHaveBeenMet &= (time - LocalSettings.Instance.GetInt(LocalSettingsKey.RatingPromptLastCrashTime)) >= minTimeSinceLastCrash;

			// If we've met the requirements to display, show the UI
			if (conditionsHaveBeenMet)
			{
				// Stored before showing so the "later" interval starts at display. The rating
				// state stays unchanged until a command handler runs.
				LocalSettings.Instance.SetInt(LocalSettingsKey.RatingPromptLastShowTime, time);

				MessageDialog dialog = new MessageDialog(ClientStrings.Instance.Get("rate_this_app_msg"), ClientStrings.Instance.Get("rate_this_app_title"));
				if (DeviceInfo.IsPhone)
				{
					dialog.Commands.Add(new UICommand(ClientStrings.Instance.Get("rate_this_app_no"), new UICommandInvokedHandler(UserReplyNo)));
					dialog.Commands.Add(new UICommand(ClientStrings.Instance.Get("rate_this_app_yes"), new UICommandInvokedHandler(UserReplyYes)));
					// Back or escape invokes the cancel command, so on phone dismissing counts as
					// "no" and suppresses the prompt for good.
					dialog.CancelCommandIndex = 0; // be sure to keep in sync with index of kRatingStateNo;
				}
				else
				{
					dialog.Commands.Add(new UICommand(ClientStrings.Instance.Get("rate_this_app_no"), new UICommandInvokedHandler(UserReplyNo)));
					dialog.Commands.Add(new UICommand(ClientStrings.Instance.Get("rate_this_app_later"), new UICommandInvokedHandler(UserReplyLater)));
					dialog.Commands.Add(new UICommand(ClientStrings.Instance.Get("rate_this_app_yes"), new UICommandInvokedHandler(UserReplyYes)));
					// Off phone, dismissing counts as "later".
					dialog.CancelCommandIndex = 1; // be sure to keep in sync with index of kRatingStateLater;
				}

				// Not awaited, so the "enter" event is emitted right away, before the user
				// answers.
				DialogManager.Show(dialog);

				await Usage.Instance.Emit("enter", "alert", new Dictionary<string, object>
				{
					{ "type", "rate_app" }
				});
			}
		}

		#endregion // Public Class Methods

		#region Private Class Methods

		/// <summary>
		/// Respond to when the user replies yes
		/// </summary>
		/// <param name="command">The UI command that the user selected</param>
		private static async void UserReplyYes(IUICommand command)
		{
			// The state is recorded only after the store launch call returns. Async void because
			// the command handler delegate returns void.
			await Windows.System.Launcher.LaunchUriAsync(
				new Uri(String.Format("ms-windows-store:reviewapp?appid={0}", Windows.ApplicationModel.Store.CurrentApp.AppId)));

			await HandleResponse(kRatingStateYes);
		}

		/// <summary>
		/// Respond to when the user replies no
		/// </summary>
		/// <param name="command">The UI command that the user selected</param>
		private static async void UserReplyNo(IUICommand command)
		{
			await HandleResponse(kRatingStateNo);
		}

		/// <summary>
		/// Respond to when the user replies later
		/// </summary>
		/// <param name="command">The UI command that the user selected</param>
		private static async void UserReplyLater(IUICommand command)
		{
			await HandleResponse(kRatingStateLater);
		}

		/// <summary>
		/// Handles the response from the user.
		/// </summary>
		/// <param name="response">The response the user gave (kRatingStateYes, kRatingStateNo, or kRatingStateLater)</param>
		private static async Task HandleResponse(string response)
		{
			// Record the response for future use
			LocalSettings.Instance.SetString(LocalSettingsKey.RatingPromptRatingState, response);

			// The exit event carries the recorded state string as "method".
			await Usage.Instance.Emit("exit", "alert", new Dictionary<string, object> {
				{ "type", "rate_app" },
				{ "method", response}
			});
		}

		#endregion // Private Class Methods
	}
}
