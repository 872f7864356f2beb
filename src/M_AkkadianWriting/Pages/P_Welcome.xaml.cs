/*
 * Sets up the welcome page each time it appears: sets layout direction, loads the sign list once
 * into shared App state, greets on first start, and on first appearance only opens the saved start
 * page.
 */
using banditoth.MAUI.Multilanguage;

namespace M_AkkadianWriting
{
    public partial class P_Welcome : ContentPage
    {
        /// <summary>
        /// Static, so it outlives page instances and limits the start-page jump to one per process.
        /// </summary>
        static bool startDone;

        public P_Welcome()
        {
            InitializeComponent();
        }

        protected override async void OnAppearing()
        {
            FlowDirection = App.SetFlowDirection();
            if (App._cuneiSigns == null)
            {
                App._cuneiSigns = await MStorage.GetEmbeddedXML<List<CuneiSign>>("KeilschriftSymbole.xml");
            }
            base.OnAppearing();
            if (App._mySettings.firstStart)
            {
                await Shell.Current.DisplayAlert(App.GetResxText("welcome"), App.GetResxText("firstStart"), "ok", FlowDirection.LeftToRight);
                App._mySettings.firstStart = false;
            }
            if (!startDone)
            {
                if (!string.IsNullOrEmpty(App._mySettings.startPage))
                {
                    // The "///" prefix makes the route absolute, replacing the navigation stack.
                    await Shell.Current.GoToAsync("///" + App._mySettings.startPage);
                }
            }
            startDone = true;
        }
    }
}
