namespace Fenvodex.Device
{
	/// <summary>
	/// Remembers the id of a file the user picked to share into the web app until the web app asks for the file
	/// (GetResourceFile): only a path ending with the pending id is handed over, and only once.
	/// </summary>
	public class SharePickHelper
	{
		private static readonly SharePickHelper _instance = new SharePickHelper();

		public static SharePickHelper Instance { get { return _instance; } }

		/// <summary>
		/// Id of the picked file waiting to be requested by the web app, or null.
		/// </summary>
		public string PendingSharePickId { get; set; }
	}
}
