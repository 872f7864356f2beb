// Stand-in for banditoth.MAUI.Multilanguage: texts from a resource for the current culture, the culture kept in
// Preferences, and the XAML extension {multilingual:Translation Key=x} that follows a change of culture.
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using banditoth.MAUI.Multilanguage.Interfaces;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Hosting;
using Microsoft.Maui.Storage;

namespace banditoth.MAUI.Multilanguage.Interfaces
{
    public interface ITranslator
    {
        void SetCurrentCulture(CultureInfo culture);
        string GetTranslation(string key);
    }
}

namespace banditoth.MAUI.Multilanguage
{
    public class MultilanguageConfiguration
    {
        internal ResourceManager? Resource;
        internal bool StoreCulture;
        internal bool ThrowIfNotFound;
        internal string NotFoundText = "";
        internal bool AppendKey;

        public void UseResource(ResourceManager resourceManager) => Resource = resourceManager;
        public void StoreLastUsedCulture(bool store) => StoreCulture = store;
        public void ThrowExceptionIfTranslationNotFound(bool throwException) => ThrowIfNotFound = throwException;

        public void SetTranslationNotFoundText(string text, bool appendTranslationKey)
        {
            NotFoundText = text;
            AppendKey = appendTranslationKey;
        }
    }

    public static class MultilanguageExtensions
    {
        public static MauiAppBuilder ConfigureMultilanguage(this MauiAppBuilder builder, Action<MultilanguageConfiguration> configure)
        {
            var configuration = new MultilanguageConfiguration();
            configure(configuration);
            builder.Services.AddSingleton<ITranslator>(new Translator(configuration));
            return builder;
        }
    }

    internal sealed class Translator : ITranslator
    {
        const string CultureKey = "banditoth.Multilanguage.LastCulture";
        readonly MultilanguageConfiguration configuration;
        CultureInfo culture = CultureInfo.CurrentUICulture;

        public Translator(MultilanguageConfiguration configuration)
        {
            this.configuration = configuration;
            Current = this;
            if (configuration.StoreCulture && Preferences.Default.Get(CultureKey, "") is { Length: > 0 } stored)
                culture = new CultureInfo(stored);
        }

        internal static Translator? Current { get; private set; }

        internal event Action? CultureChanged;

        public void SetCurrentCulture(CultureInfo culture)
        {
            this.culture = culture;
            if (configuration.StoreCulture)
                Preferences.Default.Set(CultureKey, culture.Name);
            CultureChanged?.Invoke();
        }

        public string GetTranslation(string key)
        {
            var text = configuration.Resource?.GetString(key, culture);
            if (text != null)
                return text;
            if (configuration.ThrowIfNotFound)
                throw new KeyNotFoundException($"No translation for {key} in {culture.Name}");
            return configuration.AppendKey ? configuration.NotFoundText + key : configuration.NotFoundText;
        }
    }

    // Binds the target to the key's text, which follows SetCurrentCulture.
    [ContentProperty(nameof(Key))]
    public class TranslationExtension : IMarkupExtension
    {
        public string Key { get; set; } = "";

        public object ProvideValue(IServiceProvider serviceProvider)
            => new Binding(nameof(Translation.Text)) { Source = new Translation(Key) };

        sealed class Translation : INotifyPropertyChanged
        {
            readonly string key;

            public Translation(string key)
            {
                this.key = key;
                Translator.Current!.CultureChanged += () => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Text)));
            }

            public event PropertyChangedEventHandler? PropertyChanged;

            public string Text => Translator.Current!.GetTranslation(key);
        }
    }
}
