/*
 * Builds the MAUI app. It registers App as the root, adds four fonts under short aliases that XAML
 * refers to, and sets up the multilanguage library backed by the resx resource manager.
 */
using banditoth.MAUI.Multilanguage;
using banditoth.MAUI.Multilanguage.Interfaces;
using M_AkkadianWriting.Resources.Resx;

namespace M_AkkadianWriting
{
    public static class MauiProgram
    {
        public static MauiApp CreateMauiApp()
        {
            var builder = MauiApp.CreateBuilder();
            builder
                .UseMauiApp<App>()
                .ConfigureFonts(fonts =>
                {
                    fonts.AddFont("OpenSans-Regular.ttf", "OpenSansRegular");
                    fonts.AddFont("OpenSans-Semibold.ttf", "OpenSansSemibold");
                    fonts.AddFont("Assyrian.ttf", "Assyrian");
                    fonts.AddFont("NotoSansCuneiform-Regular.ttf", "Cuneiform");
                })
                .ConfigureMultilanguage(config =>
                {
                    config.UseResource(MyResources.ResourceManager);
                    config.StoreLastUsedCulture(true);
                    // Per these option names, a missing translation shows a marker text instead of
                    // throwing, and the chosen culture is kept for the next launch.
                    config.ThrowExceptionIfTranslationNotFound(false);
                    config.SetTranslationNotFoundText("Transl_Not_Found:", true);
                });
            return builder.Build();
        }
    }
}
