/*
 * Bootstraps the app: the constructor stores the service provider, then loads settings from
 * Preferences or builds defaults and applies their language to the translator before creating the
 * shell. Settings are saved as JSON on sleep and reloaded on resume if null. The sign list is
 * loaded from an embedded XML file on resume. Static helpers give localized strings and text
 * direction.
 */
using banditoth.MAUI.Multilanguage.Interfaces;
using System.Globalization;
using System.Text.Json;
using Path = System.IO.Path;

namespace M_AkkadianWriting
{
    public partial class App : Application
    {
        public static AppSettings _mySettings = new AppSettings();      //app settings
        public static List<CuneiSign> _cuneiSigns;
        public static string _dataPath = FileSystem.AppDataDirectory;

        private static ITranslator translator;                  //for localization

        public static IServiceProvider ServiceProvider { get; private set; }

        public App(IServiceProvider serviceProvider)
        {
            // This must run before GetSettings, which resolves the translator from
            // ServiceProvider.
            ServiceProvider = serviceProvider;

            GetSettings();    //get app settings from Preferences

            InitializeComponent();

            MainPage = new AppShell();
        }

        private void GetSettings()
        {
            string json = Preferences.Default.Get<string>("mySettings", "");
            if (string.IsNullOrEmpty(json))     //no saved settings
            {   //default values for app settings
                string language = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
                // Only ar, en and de are kept; a device culture of "fr", for example, falls back
                // to "en".
                language = new List<string>() { "ar", "en", "de" }.Contains(language) ? language : "en";
                _mySettings = new AppSettings()
                {
                    sprache = language,
                    firstStart = true,
                    startPage = "Welcome"
                };
            }
            else    //read values from Preferences
            {
                _mySettings = JsonSerializer.Deserialize<AppSettings>(json);
            }
            translator = ServiceProvider.GetService<ITranslator>();
            translator.SetCurrentCulture(new CultureInfo(_mySettings.sprache));
        }

        protected override void OnSleep() //save app settings to Preferences
        {
            base.OnSleep();

            Preferences.Default.Set("mySettings", JsonSerializer.Serialize(_mySettings));
        }

        protected override async void OnResume()
        {
            base.OnResume();

            // The sign list is loaded only while null, so later resumes keep the existing list.
            if (_cuneiSigns == null)
            {
                _cuneiSigns = await MStorage.GetEmbeddedXML<List<CuneiSign>>("KeilschriftSymbole.xml");
            }
            if (_mySettings == null)
            {
                GetSettings();
            }
        }

        public static string GetResxText(string text) //get localized string
        {
            // The translator is resolved again on every call instead of relying on the field set
            // in GetSettings.
            translator = ServiceProvider.GetService<ITranslator>();
            return translator.GetTranslation(text);
        }

        public static FlowDirection SetFlowDirection() //read left/right in language file
        {
            // Any translation containing "ToLeft", such as "RightToLeft", selects right-to-left;
            // anything else selects left-to-right.
            return GetResxText("flowDirection").Contains("ToLeft") ?
                FlowDirection.RightToLeft : FlowDirection.LeftToRight;
        }
    }
}
