/*
 * Opens the system share sheet and remembers when it last succeeded, so callers can ask whether
 * sharing was invoked within the last minute; failures are logged, not thrown.
 */
using System;
using Windows.ApplicationModel.DataTransfer;
using Fenvodex.Utils;

namespace Fenvodex.Device
{
	public static class SystemShare
	{
		private static readonly TimeSpan kRecentInvokeInterval = TimeSpan.FromMinutes(1);

		/// <summary>
		/// Before any successful share, LastShareTime is DateTime's default, so the gap is huge and
		/// this returns false.
		/// </summary>
		public static bool InvokedRecently { get { return (DateTime.UtcNow - LastShareTime) < kRecentInvokeInterval; } }
		public static DateTime LastShareTime { get; private set; }

		public static void ShowShareUI()
		{
			try
			{
				DataTransferManager.ShowShareUI();
				// Set only after ShowShareUI returns without throwing, so a failed call leaves
				// InvokedRecently unchanged.
				LastShareTime = DateTime.UtcNow;
			}
			catch (Exception e)
			{
				Logger.Warn("Exception caught calling DataTransferManager.ShowShareUI: {0}", e);
			}
		}
	}
}
