/*
 * Checks JavaScriptBridge with no web view behind it by subclassing it with a null base argument.
 * One test reads response ids out of call arguments through the protected GetResponseId. The other
 * calls the invoke and respond methods and expects null, empty results or simply no exception.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Fenvodex.Web;
using Xunit;

namespace Fenvodex.WindowsPhone.Tests
{
    public class JavaScriptBridgeTests
    {
        private class BridgeWithoutWebView : JavaScriptBridge
        {
            /// <summary>
            /// Base is given null, so the bridge has no web view to call; the second test expects
            /// IsActive to be false for it.
            /// </summary>
            public BridgeWithoutWebView() : base(null)
            {
            }

            /// <summary>
            /// Exposes the protected GetResponseId so the test can call it directly.
            /// </summary>
            public string ResponseIdOf(Dictionary<string, object> args)
            {
                return GetResponseId(args);
            }
        }

        [Fact]
        public void ResponsesGoToTheStringResponseIdOfTheCall()
        {
            var bridge = new BridgeWithoutWebView();

            Assert.Equal("r1", bridge.ResponseIdOf(new Dictionary<string, object> { { "responseId", "r1" } }));
            // A responseId that is not a string, here the double 5.0, yields null, as does a
            // missing key.
            Assert.Null(bridge.ResponseIdOf(new Dictionary<string, object> { { "responseId", 5.0 } }));
            Assert.Null(bridge.ResponseIdOf(new Dictionary<string, object>()));
            // ConvertJsonObjectToDictionary of null gives an empty collection rather than null.
            Assert.Empty(JavaScriptBridge.ConvertJsonObjectToDictionary(null));
        }

        [Fact]
        public async Task CallsIntoAGoneWebViewGiveNothingInsteadOfThrowing()
        {
            var bridge = new BridgeWithoutWebView();

            Assert.False(bridge.IsActive);
            Assert.Null(await bridge.InvokeJavaScript("1 + 1"));
            Assert.Null(await bridge.InvokeJavaScriptFunction("require('devices')", "provideResponseToJSCall", "r1", "ok"));
            Assert.Null(await bridge.InvokeJavaScriptFunctionWithJTokenResponse("require('app')", "getState"));
            Assert.Empty(await bridge.InvokeJavaScriptFunctionWithDictionaryResponse("require('app')", "getUser"));
            await bridge.ScriptNotifyRespond("r1", "ok");
            // A null response id must not make ScriptNotifyFailure throw either.
            await bridge.ScriptNotifyFailure(null, "failed");
        }
    }
}
