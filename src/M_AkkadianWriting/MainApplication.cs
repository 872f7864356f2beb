/*
 * Android application class that builds the MAUI app by handing off to MauiProgram.CreateMauiApp;
 * its handle constructor only passes through to the base.
 */
using Android.App;
using Android.Runtime;

namespace M_AkkadianWriting
{
    [Application]
    public class MainApplication : MauiApplication
    {
        public MainApplication(IntPtr handle, JniHandleOwnership ownership)
            : base(handle, ownership)
        {
        }

        protected override MauiApp CreateMauiApp()
        {
            return MauiProgram.CreateMauiApp();
        }
    }
}
