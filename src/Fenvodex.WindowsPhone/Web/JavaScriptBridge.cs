using Fenvodex.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading.Tasks;
using Windows.Data.Json;
using Windows.UI.Xaml.Controls;

namespace Fenvodex.Web {

    // MARK: - constructor and delegate methods

    public class JavaScriptBridge {

        // const 

        private const string kScriptingResponseId = "responseId";
        private const string kScriptNotifyMethodKey = "method";
        private const string kScriptNotifyParamsKey = "params";

        // member variables

        private Windows.UI.Xaml.Controls.WebView WebView;
        // maps from a delegate name to a function that takes as input an object and has no return value.
        private Dictionary<string, Action<Dictionary<string, object>>> ScriptingDelegates;
        // maps from a delegate name to an 'async function that takes as input an object and has no return value
        private Dictionary<string, Func<Dictionary<string, object>, Task>> ScriptingDelegatesAsync;
        // delegates to mute the console log warnings that are expected to be called frequently and worth noting when they happen.
        private HashSet<string> NoLogDelegates;

        public bool IsActive { get; private set; }

        /// <summary>
        /// Construct a JavaScriptBridge object.
        /// </summary>
        /// <param name="webView">WebView that initializes and listens to the JavaScriptBridge.</param>
        public JavaScriptBridge(Windows.UI.Xaml.Controls.WebView webView) {
            // A new bridge ignores all script notifications until Start is called.
            IsActive = false;
            WebView = webView;
            ScriptingDelegates = new Dictionary<string, Action<Dictionary<string, object>>>();
            ScriptingDelegatesAsync = new Dictionary<string, Func<Dictionary<string, object>, Task>>();
            NoLogDelegates = new HashSet<string>();

            // Add the implicitly available scripting delegates.
            AddAsyncScriptingDelegate("GetSupportedMethods", Scripting_GetSupportedMethods);

            // Debug Temporary: add a HealthCheck
            AddAsyncScriptingDelegate("HealthCheck", Scripting_HealthCheck);
        }

        /// <summary>
        /// Add a non-async delegate to the script handlers this handler class knows about.
        /// </summary>
        /// <param name="delegateName"></param>
        /// <param name="action"></param>
        /// <param name="logCalls"></param>
        public void AddScriptingDelegate(string delegateName, Action<Dictionary<string, object>> action, bool logCalls = true) {
            // Dictionary.Add throws on a duplicate name, including the two built-in names
            // registered in the constructor.
            ScriptingDelegates.Add(delegateName, action);
            if (!logCalls) {
                // The mute list is shared by sync and async delegates and only hides the
                // "Invoking" debug line; the warning for an unknown name is still logged.
                NoLogDelegates.Add(delegateName);
            }
        }

        /// <summary>
        /// Add an async delegate to the script handlers this handler class knows about.
        /// </summary>
        /// <param name="delegateName"></param>
        /// <param name="func"></param>
        public void AddAsyncScriptingDelegate(string delegateName, Func<Dictionary<string, object>, Task> func, bool logCalls = true) {
            ScriptingDelegatesAsync.Add(delegateName, func);
            if (!logCalls) {
                NoLogDelegates.Add(delegateName);
            }
        }

        /// <summary>
        /// Class accepts JavaScript calls.
        /// </summary>
        public void Start() {
            // The guard keeps the handler from being subscribed twice, which would dispatch every
            // message twice.
            if (!IsActive) {
                IsActive = true;
                Logger.Debug("Starting JavaScriptBridge");
                WebView.ScriptNotify += WebView_ScriptNotify;
                // OnStarted runs only after the handler is attached, so overrides can already
                // receive notifications.
                OnStarted();
            }
        }

        /// <summary>
        /// Class doesn't accept JavaScript calls.
        /// </summary>
        public void Stop() {
            if (IsActive) {
                IsActive = false;
                Logger.Debug("Stopping JavaScriptBridge");
                WebView.ScriptNotify -= WebView_ScriptNotify;
                // OnStopped runs after the handler is detached, so no further notifications arrive
                // during it.
                OnStopped();
            }
        }

        public virtual void OnStarted() { }
        public virtual void OnStopped() { }

        // MARK: - WebView ScriptNotify callback

        /// <summary>
        /// Func called by the JS in the WebView with a JSON-encoded message.
        /// </summary>
        private async void WebView_ScriptNotify(object sender, NotifyEventArgs e) {
            try {
                JsonObject payload = JsonObject.Parse(e.Value);
                string methodName = payload.GetNamedString(kScriptNotifyMethodKey);
                Dictionary<string, object> args;
                // Any failure reading "params" throws into the outer catch, so the whole call is
                // dropped and no delegate runs.
                if (payload.ContainsKey(kScriptNotifyParamsKey) && payload.GetNamedObject(kScriptNotifyParamsKey) != null) {
                    args = ConvertJsonObjectToDictionary(payload.GetNamedObject(kScriptNotifyParamsKey));
                } else {
                    args = new Dictionary<string, object>();
                }

                if (!NoLogDelegates.Contains(methodName)) {
                    Logger.Debug("Invoking script delegate {0}", methodName);
                }
                // A name registered both as sync and async always dispatches to the sync delegate,
                // because each Add method only checks its own dictionary.
                if (ScriptingDelegates.ContainsKey(methodName)) {
                    // The sync delegate runs on the notify callback before it returns; the async
                    // one is awaited, so its exceptions also reach the catch below.
                    ScriptingDelegates[methodName](args);
                } else if (ScriptingDelegatesAsync.ContainsKey(methodName)) {
                    await ScriptingDelegatesAsync[methodName](args);
                } else {
                    Logger.Warn("No Scripting Delegate found for '{0}'", methodName);
                }
            } catch (Exception ex) {
                Logger.Warn("Exception caught handling ScriptNotify payload {0}: {1}", e.Value, ex);
            }
        }

        /// <summary>
        /// Converts the provided JsonObject into a Dictionary (Map) with the same enclosed values. This function (and its mirror) are used to convert the data format from Native to Js and vice versa because Windows 8 needed it, and it didn't quite work with the JsonObject class and Newtonsoft's Json.net parser.
        /// </summary>
        public static Dictionary<string, object> ConvertJsonObjectToDictionary(JsonObject jsonObject) {
            var dictionary = new Dictionary<string, object>();
            if (jsonObject != null) {
                var keys = jsonObject.Keys.GetEnumerator();
                // Keys and Values are walked by two separate enumerators in step, so each value is
                // paired with its key only if both collections enumerate in the same order.
                foreach (JsonValue jsonValue in jsonObject.Values) {
                    keys.MoveNext();
                    string key = keys.Current;
                    switch (jsonValue.ValueType) {
                        case JsonValueType.String:
                            dictionary.Add(key, jsonValue.GetString());
                            break;
                        case JsonValueType.Number:
                            // Every JSON number becomes a double, so a numeric field such as 3
                            // arrives as 3.0, and an "as string" or "as int" cast on it gives null
                            // or fails.
                            dictionary.Add(key, jsonValue.GetNumber());
                            break;
                        case JsonValueType.Boolean:
                            dictionary.Add(key, jsonValue.GetBoolean());
                            break;
                        // Arrays and nested objects are not converted recursively; the value stays
                        // a JsonArray or JsonObject.
                        case JsonValueType.Array:
                            dictionary.Add(key, jsonValue.GetArray());
                            break;
                        case JsonValueType.Object:
                            dictionary.Add(key, jsonValue.GetObject());
                            break;
                        // JSON null values are dropped, so the key is absent from the result
                        // rather than present with a null value.
                        case JsonValueType.Null:
                            break;
                        default:
                            throw new NotImplementedException("ConvertJsonObjectToDictionary doesn't handle JSON value of type " + jsonValue.GetType());
                    }
                }
            }
            return dictionary;
        }

        protected string GetResponseId(Dictionary<string, object> args) {
            // Returns null when the id is missing or is not a string, e.g. a numeric id arrives as
            // a double; callers then send nothing back.
            if (!args.ContainsKey(kScriptingResponseId)) {
                return null;
            }
            return args[kScriptingResponseId] as string;
        }

        // MARK: - Native to JS

        /// <summary>
        /// Notify the JS side of either a failure of a JS initiated call or notify the JS side about some Native State, e.g. screen orientation state.
        /// </summary>
        /// <param name="responseId">The response ID if there is a responseId object.</param>
        /// <param name="value">The reason the JS initiated call failed, if the JS initiated call failed.</param>
        public async Task ScriptNotifyFailure(string responseId, object value = null, bool logCall = true) {
            // Without a response id nothing is sent, so the JS side receives no failure message
            // for this call.
            if (!string.IsNullOrEmpty(responseId)) {
                await InvokeJavaScriptFunction(logCall, "require('devices')", "provideFailureToJSCall", responseId, value);
            }
        }

        /// <summary>
        /// Respond to a JS initiated call.
        /// </summary>
        /// <param name="responseId">The response ID of the JS initiated call.</param>
        /// <param name="value">The response value.</param>
        public async Task ScriptNotifyRespond(string responseId, object value, bool logCall = true) {
            if (!string.IsNullOrEmpty(responseId)) {
                await InvokeJavaScriptFunction(logCall, "require('devices')", "provideResponseToJSCall", responseId, value);
            }
        }

        /// <summary>
        /// Notify the JS side of a progress update for a JS initiated call.
        /// </summary>
        /// <param name="responseId">The response ID of the JS initiated call.</param>
        /// <param name="value">The progress of the JS initiated call (always a float between 0.0F and 1.0F).</param>
        public async Task ScriptNotifyProgress(string responseId, object value, bool logCall = true) {
            if (!string.IsNullOrEmpty(responseId)) {
                await InvokeJavaScriptFunction(logCall, "require('devices')", "provideProgressToJSCall", responseId, value);
            }
        }

        // MARK: - JS to Native

        /// <summary>
        /// A callback function from JS to figure out what this bridge can handle.  Sends an array of all method names.
        /// </summary>
        /// <param name="args">See JavaScriptBridge.ScriptingDelegates documentation</param>
        private async Task Scripting_GetSupportedMethods(Dictionary<string, object> args) {
            string responseId = this.GetResponseId(args);
            var list = new List<string>();
            foreach (KeyValuePair<string, Action<Dictionary<string, object>>> pair in ScriptingDelegates) {
                list.Add(pair.Key);
            }
            foreach (KeyValuePair<string, Func<Dictionary<string, object>, Task>> pair in ScriptingDelegatesAsync) {
                list.Add(pair.Key);
            }
            await ScriptNotifyRespond(responseId, list);
        }

        /// <summary>
        /// A callback function from JS to verify a scripting delegate.  Sends back an "ok" response.
        /// </summary>
        /// <param name="args">See JavaScriptBridge.ScriptingDelegates documentation</param>
        private async Task Scripting_HealthCheck(Dictionary<string, object> args) {
            string responseId = this.GetResponseId(args);
            await ScriptNotifyRespond(responseId, "ok");
        }

        // MARK: - Public InvokeJavaScript Wrapper Functions

        /// <summary>
        /// Invoke the JavaScript code snippet asynchronously.
        /// </summary>
        /// <param name="evalContents">The JavaScript code snippet being run on the JS thread.</param>
        public async Task<string> InvokeJavaScript(string evalContents) {
            if (WebView == null) {
                Logger.Info("JavaScriptBridge.InvokeJavaScript called when no WebView reference exists.");
                return null;
            }

            if (string.IsNullOrEmpty(evalContents)) {
                return null;
            }

            // Truncation is for the log only; the full snippet is passed to eval.
            string truncatedEval = (evalContents.Length > 200) ? evalContents.Substring(0, 200) : evalContents;
            Logger.Debug("Invoking JavaScript: {0}", truncatedEval);
            try {
                // A null return covers a missing WebView, an empty snippet and a failed invocation
                // alike, so callers cannot tell these apart.
                return await WebView.InvokeScriptAsync("eval", new string[] { evalContents });
            } catch (Exception ex) {
                Logger.Warn("Exception invoking JavaScript {0}: {1}", truncatedEval, ex);
            }
            return null;
        }

        /// <summary>
        /// Invoke a JavaScript function asynchronously.
        /// </summary>
        public async Task<string> InvokeJavaScriptFunction(string module, string function, params object[] arguments) {
            // This overload always logs the call.
            return await InvokeJavaScriptFunction(true, module, function, arguments);
        }

        /// <summary>
        /// Invoke a JavaScript function asynchronously that returns a JSON object response.
        /// </summary>
        /// /// <param name="logCall">Whether to log the JS call, use true if the expected response is important, use false if lower noise is desirable, e.g. for progress updates</param>
        /// <param name="module">The AMD JS module to call the function on</param>
        /// <param name="function">The function name to call</param>
        /// <param name="arguments">Arguments to pass to the function</param>
        public async Task<string> InvokeJavaScriptFunction(bool logCall, string module, string function, params object[] arguments) {
            if (WebView == null) {
                Logger.Info("JavaScriptBridge.InvokeJavaScriptFunction called when no WebView reference exists.");
                return null;
            }

            var sb = new StringBuilder();
            // With module "require('devices')", function "provideResponseToJSCall" and arguments
            // "abc", "ok", this builds: if (require('devices') &&
            // require('devices').provideResponseToJSCall)
            // {require('devices').provideResponseToJSCall("abc", "ok");}. If the module or
            // function is missing, nothing runs and no error is raised.
            sb.AppendFormat("if ({0} && {0}.{1}) {{", module, function);
            sb.AppendFormat("{0}.{1}(", module, function);
            var args = new StringBuilder();
            for (int ii = 0; ii < arguments.Length; ++ii) {
                if (ii > 0) {
                    args.Append(", ");
                }
                // Each argument is JSON-serialized so strings are quoted and escaped and objects
                // become JS literals; serialization runs on the thread pool.
                string argJson = await Task.Run(() => JsonConvert.SerializeObject(arguments[ii]));
                args.Append(argJson);
            }
            sb.Append(args);
            sb.Append(");");
            sb.Append("}");

            string message;
            // Only the log line is shortened once the argument text exceeds 200 characters; the
            // full script is still evaluated.
            if (args.Length > 200) {
                message = string.Format("Invoking JavaScript function {0}.{1}({2})", module, function, "[LONG ARGS FILTERED]");
            } else {
                message = string.Format("Invoking JavaScript function {0}.{1}({2})", module, function, args);
            }

            // logCall only controls this debug line; the warning on failure is always logged.
            if (logCall) {
                Logger.Debug(message);
            }
            try {
                return await WebView.InvokeScriptAsync("eval", new string[] { sb.ToString() });
            } catch (Exception ex) {
                Logger.Warn("Exception {0}: {1}", message, ex);
            }
            return null;
        }

        /// <summary>
        /// Invoke a JavaScript function asynchronously and interpret the result as a JToken.
        /// </summary>
        /// <param name="module">The AMD JS module to call the function on. The module path is relative to the js root directory.</param>
        /// <param name="function">The function name to call.</param>
        /// <param name="arguments">Arguments to pass to the function.</param>
        public async Task<JToken> InvokeJavaScriptFunctionWithJTokenResponse(string module, string function, params object[] arguments) {
            JToken token = null;
            // Starts empty so the warning shows an empty response when the invocation itself fails
            // before returning.
            string response = string.Empty;
            try {
                response = await InvokeJavaScriptFunction(module, function, arguments);
                // Any failure, including a null or non-JSON response, is logged and yields a null
                // token.
                token = await Task.Run(() => JsonConvert.DeserializeObject<JToken>(response));
            } catch (Exception ex) {
                Logger.Warn("Exception parsing response of JavaScript function {0}.{1} as JToken: {2} {3}", module, function, response, ex);
            }
            return token;
        }

        /// <summary>
        /// Invoke a JavaScript function asynchronously and interpret the result as a Dictionary&lt;string,object&gt;.
        /// </summary>
        /// /// <param name="module">The AMD JS module to call the function on. The module path is relative to the js root directory</param>
        /// <param name="function">The function name to call</param>
        /// <param name="arguments">Arguments to pass to the function</param>
        public async Task<Dictionary<string, object>> InvokeJavaScriptFunctionWithDictionaryResponse(string module, string function, params object[] arguments) {
            // This never returns null: a missing WebView, a null response or a parse failure all
            // produce an empty dictionary.
            Dictionary<string, object> dictionary = null;
            string response = string.Empty;
            try {
                response = await InvokeJavaScriptFunction(module, function, arguments);
                if (response != null) {
                    // The response must be a JSON object; an array or primitive fails to parse
                    // here and is logged below.
                    JsonObject jsonResponse = JsonObject.Parse(response);
                    dictionary = ConvertJsonObjectToDictionary(jsonResponse);
                }
            } catch (Exception ex) {
                Logger.Warn("Exception parsing response of JavaScript function {0}.{1} as Dictionary: {2} {3}", module, function, response, ex);
            }
            if (dictionary == null) {
                dictionary = new Dictionary<string, object>();
            }
            return dictionary;
        }

    }
}
