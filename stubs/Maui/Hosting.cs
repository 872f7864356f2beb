// Stand-in for .NET MAUI's app hosting and its Android host (Microsoft.Maui.Hosting, MauiApplication, MauiAppCompatActivity),
// and for the parts of Android (Mono.Android) that MainActivity and MainApplication use.
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Hosting;

namespace Microsoft.Maui.Hosting
{
    public sealed class MauiApp(IServiceProvider services)
    {
        public IServiceProvider Services { get; } = services;

        public static MauiAppBuilder CreateBuilder() => new();
    }

    public sealed class MauiAppBuilder
    {
        public IServiceCollection Services { get; } = new ServiceCollection();

        public MauiApp Build() => new(Services.BuildServiceProvider());
    }

    // Fonts change nothing on the phone stand-in.
    public interface IFontCollection
    {
        IFontCollection AddFont(string filename, string? alias = null);
    }

    public static class FontsMauiAppBuilderExtensions
    {
        public static MauiAppBuilder ConfigureFonts(this MauiAppBuilder builder, Action<IFontCollection> configureDelegate)
        {
            configureDelegate(new FontCollection());
            return builder;
        }

        sealed class FontCollection : IFontCollection
        {
            public IFontCollection AddFont(string filename, string? alias = null) => this;
        }
    }
}

namespace Microsoft.Maui.Controls.Hosting
{
    public static class AppHostBuilderExtensions
    {
        public static MauiAppBuilder UseMauiApp<TApp>(this MauiAppBuilder builder) where TApp : Application
        {
            builder.Services.AddSingleton<TApp>();
            builder.Services.AddSingleton<Application>(services => services.GetRequiredService<TApp>());
            return builder;
        }
    }
}

namespace Microsoft.Maui
{
    // Android starts the application first: it makes the MauiApp.
    public abstract class MauiApplication
    {
        protected MauiApplication(IntPtr handle, Android.Runtime.JniHandleOwnership ownership) => Current = this;

        internal static MauiApplication? Current { get; private set; }

        internal IServiceProvider? Services { get; private set; }

        protected abstract MauiApp CreateMauiApp();

        public virtual void OnCreate() => Services = CreateMauiApp().Services;
    }

    // Then the activity: it makes the Application, whose MainPage the phone shows.
    public class MauiAppCompatActivity : Android.App.Activity
    {
        protected virtual void OnCreate(Android.OS.Bundle? savedInstanceState)
            => MauiApplication.Current!.Services!.GetRequiredService<Application>();
    }
}

namespace Android.App
{
    public class Activity
    {
        public Android.Views.Window Window { get; } = new();
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string? Theme { get; set; }
        public bool MainLauncher { get; set; }
        public Android.Content.PM.LaunchMode LaunchMode { get; set; }
        public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute { }
}

namespace Android.Content.PM
{
    public enum LaunchMode { Multiple, SingleTop, SingleTask, SingleInstance }

    [Flags]
    public enum ConfigChanges
    {
        Keyboard = 0x10, KeyboardHidden = 0x20, Orientation = 0x80, ScreenLayout = 0x100,
        UiMode = 0x200, ScreenSize = 0x400, SmallestScreenSize = 0x800
    }
}

namespace Android.OS
{
    public class Bundle { }
}

namespace Android.Runtime
{
    public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }
}

namespace Android.Views
{
    [Flags]
    public enum WindowManagerFlags { Fullscreen = 0x400 }

    // The phone stand-in's screen has no window flags: full screen changes nothing.
    public class Window
    {
        public void AddFlags(WindowManagerFlags flags) { }
    }
}

namespace _Microsoft.Android.Resource.Designer
{
    // The Android build generates this class from the app's resources; the phone stand-in has none.
    public class ResourceConstant { }
}
