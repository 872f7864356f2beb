// Stand-in for .NET MAUI Essentials (Microsoft.Maui.Storage, ApplicationModel, DataTransfer and Devices) on the phone stand-in:
// preferences in a JSON file of the app data folder, the app's files beside the program, a clipboard in memory, sharing printed.
using System.Reflection;
using System.Text.Json;

namespace Microsoft.Maui.Storage
{
    public interface IPreferences
    {
        T Get<T>(string key, T defaultValue);
        void Set<T>(string key, T value);
    }

    public static class Preferences
    {
        public static IPreferences Default { get; } = new JsonPreferences();

        sealed class JsonPreferences : IPreferences
        {
            static string FilePath => Path.Combine(FileSystem.AppDataDirectory, "preferences.json");

            static Dictionary<string, JsonElement> Read() => File.Exists(FilePath)
                ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath))!
                : new();

            /// <summary>
            /// Any type that JSON can hold is stored here, while MAUI's preferences take only
            /// simple types such as numbers, strings, booleans and dates.
            /// </summary>
            public T Get<T>(string key, T defaultValue)
                => Read().TryGetValue(key, out var value) ? value.Deserialize<T>()! : defaultValue;

            public void Set<T>(string key, T value)
            {
                var values = Read();
                values[key] = JsonSerializer.SerializeToElement(value);
                File.WriteAllText(FilePath, JsonSerializer.Serialize(values));
            }
        }
    }

    public interface IFileSystem
    {
        Task<Stream> OpenAppPackageFileAsync(string filename);
    }

    public static class FileSystem
    {
        public static string AppDataDirectory { get; } = Directory.CreateDirectory(
            Environment.GetEnvironmentVariable("APP_DATA_DIR") is { Length: > 0 } folder ? folder
                : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "M_AkkadianWriting")).FullName;

        public static IFileSystem Current { get; } = new PackageFiles();

        // The app's Resources/Raw files are copied beside the program.
        sealed class PackageFiles : IFileSystem
        {
            public Task<Stream> OpenAppPackageFileAsync(string filename)
                => Task.FromResult<Stream>(File.OpenRead(Path.Combine(AppContext.BaseDirectory, filename)));
        }
    }
}

namespace Microsoft.Maui.ApplicationModel
{
    public interface IAppInfo
    {
        string VersionString { get; }
        string BuildString { get; }
    }

    // The version and build that the project file gives (ApplicationDisplayVersion, ApplicationVersion).
    public static class AppInfo
    {
        public static IAppInfo Current { get; } = new ProjectVersion();

        sealed class ProjectVersion : IAppInfo
        {
            public string VersionString => Metadata("ApplicationDisplayVersion");
            public string BuildString => Metadata("ApplicationVersion");

            static string Metadata(string key) => Assembly.GetEntryAssembly()!.GetCustomAttributes<AssemblyMetadataAttribute>()
                .First(a => a.Key == key).Value!;
        }
    }

    public static class Platform
    {
        /// <summary>
        /// This does nothing here, whereas in MAUI it gives Essentials the current activity.
        /// </summary>
        public static void Init(Android.App.Activity activity, Android.OS.Bundle? bundle) { }
    }
}

namespace Microsoft.Maui.ApplicationModel.DataTransfer
{
    public static class Clipboard
    {
        static string? text;

        public static Task SetTextAsync(string? text)
        {
            Clipboard.text = text;
            return Task.CompletedTask;
        }

        public static Task<string?> GetTextAsync() => Task.FromResult(text);
    }

    public class ShareTextRequest
    {
        public string? Title { get; set; }
        public string? Subject { get; set; }
        public string? Text { get; set; }
    }

    public interface IShare
    {
        Task RequestAsync(ShareTextRequest request);
    }

    // What is shared is printed, as the share sheet would show it.
    public static class Share
    {
        public static IShare Default { get; } = new PrintedShare();

        public static Task RequestAsync(ShareTextRequest request) => Default.RequestAsync(request);

        sealed class PrintedShare : IShare
        {
            public Task RequestAsync(ShareTextRequest request)
            {
                Console.WriteLine($"SHARE {request.Title}\n{request.Text}");
                return Task.CompletedTask;
            }
        }
    }
}

namespace Microsoft.Maui.Devices
{
    public readonly record struct DevicePlatform(string Name)
    {
        public static DevicePlatform Android { get; } = new("Android");
    }

    public static class DeviceInfo
    {
        /// <summary>
        /// This is always Android here, whatever the program runs on, while MAUI reports the
        /// platform that is actually running.
        /// </summary>
        public static DevicePlatform Platform => DevicePlatform.Android;
    }
}
