/*
 * Starts the app on Android as the launcher activity, reusing one top instance and handling
 * orientation, keyboard, screen size and UI mode changes without recreating it.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace M_AkkadianWriting
{
    [Activity(Theme = "@style/Maui.SplashTheme", MainLauncher = true, LaunchMode = LaunchMode.SingleTop, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.Keyboard | ConfigChanges.KeyboardHidden | ConfigChanges.ScreenSize | ConfigChanges.SmallestScreenSize | ConfigChanges.ScreenLayout | ConfigChanges.UiMode)]
    public class MainActivity : MauiAppCompatActivity
    {
        protected override void OnCreate(Bundle? savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Runs after base.OnCreate so the activity is fully set up before the platform helpers
            // are initialized with it.
            Platform.Init(this, savedInstanceState);
            this.Window.AddFlags(WindowManagerFlags.Fullscreen); // maximale Darstellung auf Telefonschirm / WLAN-Tablet
        }
    }
}
