/*
 * The application object stores itself in the static Instance. It forwards launch, activation and
 * suspension to Bootstrapper.Instance. It also uses the headset call button to start, resume or
 * pause speech playback.
 */
using Fenvodex.Services;
using Fenvodex.Util;
using System;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Activation;
using Windows.Phone.UI.Input;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Navigation;

namespace Fenvodex
{
    /// <summary>
    /// Provides application-specific behavior to supplement the default Application class.
    /// </summary>
    sealed partial class App : Application
    {
        public static App Instance { get; private set; }

        private WindowManager _windowManager;
        public WindowManager MainWindow { get { return _windowManager; } }

        private DeferredActivationArgs _deferredArgs;
        public DeferredActivationArgs DeferredArgs { get { return _deferredArgs; } }

        public static event EventHandler OnBackFromNonAppPage;

        /// <summary>
        /// Instantiates the singleton Application object.  This is the first line of authored
        /// code executed, and as such is the logical equivalent of main() or WinMain().
        /// </summary>
        public App()
        {
            // Instance is assigned before Initialize runs, so anything reached from Initialize can
            // already read App.Instance.
            Instance = this;
            Bootstrapper.Instance.Initialize();
        }

        #region Activation

        private async void OnLaunched(IActivatedEventArgs args)
        {
            await Bootstrapper.Instance.onLaunched(args);
        }

        protected override void OnActivated(IActivatedEventArgs args)
        {
            Bootstrapper.Instance.onActivated(args);
        }

        #endregion

        protected override void OnFileActivated(Windows.ApplicationModel.Activation.FileActivatedEventArgs args)
        {
        }

        public void OnAppSuspending(SuspendingDeferral deferral)
        {
            // Bootstrapper's suspend work is started before the deferral completes; a null
            // deferral is skipped.
            Bootstrapper.Instance.OnSuspending();

            if (deferral != null)
            {
                deferral.Complete();
            }
        }

        /// <summary>
        /// Reacts only to the Call button. On the first press, when FirstRun is still null, it sets
        /// FirstRun to true and awaits WaitOneAsync(150) on a fresh unsignalled event before going
        /// on. From Idle it initializes speech. When paused with a PauseState other than "Primary"
        /// it plays. In every other state, such as speaking or a "Primary" pause, it pauses.
        /// </summary>
        private async void Headset_ButtonPressed(Windows.Phone.Media.Devices.HeadsetDevice sender, Windows.Phone.Media.Devices.HeadsetButtonPressEventArgs args)
        {
            if (args.HeadsetButton == Windows.Phone.Media.Devices.HeadsetButton.Call)
            {
                if (Settings.FirstRun == null)
                {
                    Settings.FirstRun = true;
                    await new System.Threading.ManualResetEvent(false).WaitOneAsync(150);
                }

                if (Fenvodex.Services.SpeechService.Current.CurrentState == Windows.Media.SpeechSynthesis.SpeechSynthesizerState.Idle)
                {
                    Fenvodex.Services.SpeechService.Current.InitializeSpeech(true);
                }
                else
                {
                    if (Fenvodex.Services.SpeechService.Current.CurrentState == Windows.Media.SpeechSynthesis.SpeechSynthesizerState.Paused && Fenvodex.Services.SpeechService.Current.PauseState != "Primary")
                    {
                        Fenvodex.Services.SpeechService.Current.Play();
                    }
                    else
                    {
                        Fenvodex.Services.SpeechService.Current.Pause();
                    }
                }
            }
        }
    }
}
