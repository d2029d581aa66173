/*
 * Handles three requests from a web script, each keyed by the response id read from its arguments.
 * One reports whether the device network is online. One loads a static JSON resource and relays
 * its progress, result or failure to the script as events fire. One returns the ids of the app's
 * secondary tiles.
 */
using Fenvodex.Static;
using Fenvodex.Utils;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Fenvodex.Web
{
	public partial class WebAppJavaScriptBridge : JavaScriptBridge
	{
		private async Task ScriptNotifyReloadOnlineState(Dictionary<string, object> args)
		{
			string responseId = GetResponseId(args);
			await ScriptNotifyRespond(responseId, Fenvodex.Device.DeviceInfo.IsNetworkOnline, true);
		}

		private async Task ScriptNotifyGetStaticResource(Dictionary<string, object> args)
		{
			string responseId = GetResponseId(args);
			// A missing path key passes null to the loader.
			string uriString = args.ContainsKey(kScriptingGetResourceFilePath) ? ((string)args[kScriptingGetResourceFilePath]) : null;
			StaticJsonFile<JToken> staticFile = new StaticJsonFile<JToken>(uriString, false);
			// Handlers are attached before Load so events raised during loading reach the script.
			staticFile.Progress += async delegate(object sender, StaticJsonFileEventArgs<JToken> e)
			{
				await ScriptNotifyProgress(responseId, e.Json, true);
			};
			staticFile.Done += async delegate(object sender, StaticJsonFileEventArgs<JToken> e)
			{
				await ScriptNotifyRespond(responseId, e.Json, true);
			};
			staticFile.Failed += async delegate(object sender, EventArgs e)
			{
				await ScriptNotifyFailure(responseId, null, true);
			};
			await staticFile.Load();
		}

		private async Task ScriptNotifyGetSecondaryTiles(Dictionary<string, object> args)
		{
			string responseId = GetResponseId(args);
			try
			{
				IReadOnlyList<Windows.UI.StartScreen.SecondaryTile> secondaryTiles = await Windows.UI.StartScreen.SecondaryTile.FindAllAsync();
				// Only ids are sent back; the list is empty when no tiles exist.
				List<string> tileIds = new List<string>();
				foreach (Windows.UI.StartScreen.SecondaryTile secondaryTile in secondaryTiles)
				{
					tileIds.Add(secondaryTile.TileId);
				}
				await ScriptNotifyRespond(responseId, tileIds, true);
			}
			catch (Exception exception)
			{
				// The error is only logged, so the script gets no reply for this id.
				Logger.Warn("Exception observed getting secondary tile list: {0}", exception);
			}
		}
	}
}
