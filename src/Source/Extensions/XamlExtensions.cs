/*
 * Extension helpers for UWP XAML objects: animating a double-valued property through a storyboard,
 * resetting a WebView to a bundled blank page, and showing or collapsing a TextBlock based on its
 * text. Animate keeps a static registry of running storyboards, keyed by target object and then by
 * property path. A new animation on the same pair stops the previous one, and each storyboard's
 * Completed handler removes its own entry and drops per-object tables once they are empty. The
 * registry is a plain static Dictionary with no locking.
 */
using System;
using System.Collections.Generic;
using Windows.Foundation;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Animation;

namespace Fenvodex.Extensions
{
    public static class XamlExtensions
    {
        /// <summary>
        /// Local page that NavigateToBlank loads to clear a WebView.
        /// </summary>
        public const string kBlankUri = "ms-appx-web:///Assets/BlankPage.html";

        /// <summary>
        /// Shared default easing, created on the first Animate call that passes no easing and
        /// reused after that.
        /// </summary>
        private static EasingFunctionBase defaultEasingFunction;
        private static Dictionary<DependencyObject, Dictionary<string, Storyboard>> activeAnimations = new Dictionary<DependencyObject, Dictionary<string, Storyboard>>();

        public static void Animate(this DependencyObject dependencyObject, string property, double from, double to, double duration, EasingFunctionBase easingFunction = null, EventHandler<EventArgs> endEventHandler = null)
        {
            // Replacing a running animation: if x's Opacity is animating and Animate(x, "Opacity",
            // 1, 0, 300) is called, the old storyboard is stopped and its entry removed before the
            // new one is registered.
            if (activeAnimations.ContainsKey(dependencyObject))
            {
                if (activeAnimations[dependencyObject].ContainsKey(property))
                {
                    activeAnimations[dependencyObject][property].Stop();
                    activeAnimations[dependencyObject].Remove(property);
                }
            }
            else
            {
                activeAnimations[dependencyObject] = new Dictionary<string, Storyboard>();
            }

            if (easingFunction == null)
                easingFunction = defaultEasingFunction ?? (defaultEasingFunction = new PowerEase { EasingMode = EasingMode.EaseOut, Power = 7.0 });

            // duration is in milliseconds. EnableDependentAnimation lets the storyboard run on
            // properties that XAML can only animate on the UI thread, such as Width.
            var doubleAnimation = new DoubleAnimation
            {
                From = from,
                To = to,
                EnableDependentAnimation = true,
                Duration = new Duration(TimeSpan.FromMilliseconds(duration)),
                EasingFunction = easingFunction
            };

            var storyboard = new Storyboard();
            Storyboard.SetTarget(doubleAnimation, dependencyObject);
            Storyboard.SetTargetProperty(doubleAnimation, property);
            storyboard.Children.Add(doubleAnimation);
            activeAnimations[dependencyObject][property] = storyboard;

            storyboard.Completed += (sender, e) =>
            {
                if (activeAnimations.ContainsKey(dependencyObject))
                {
                    // The identity check stops a finished storyboard from removing a newer one
                    // that has replaced it for the same property.
                    if (activeAnimations[dependencyObject].ContainsKey(property) && activeAnimations[dependencyObject][property] == storyboard)
                    {
                        activeAnimations[dependencyObject].Remove(property);
                    }
                    if (activeAnimations[dependencyObject].Count == 0)
                    {
                        activeAnimations.Remove(dependencyObject);
                    }
                }
                // endEventHandler receives the animated object as sender, not the storyboard.
                if (endEventHandler != null)
                {
                    endEventHandler(dependencyObject, EventArgs.Empty);
                }
            };

            storyboard.Begin();
        }

        public static void NavigateToBlank(this WebView webview)
        {
            try
            {
                // Errors from Stop are ignored so the navigation below still runs.
                webview.Stop();
            }
            catch (Exception)
            {
            }
            webview.Navigate(new Uri(kBlankUri));
        }

        public static void SetTextAndVisibility(this TextBlock textBlock, string text)
        {
            if (textBlock == null)
                return;
            // Null or empty text only collapses the block and leaves the previous Text in place.
            if (string.IsNullOrEmpty(text))
            {
                textBlock.Visibility = Visibility.Collapsed;
            }
            else
            {
                textBlock.Text = text;
                textBlock.Visibility = Visibility.Visible;
            }
        }
    }
}
