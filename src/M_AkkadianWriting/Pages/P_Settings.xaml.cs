/*
 * Lets the user choose an app language and a start page, and stores both choices in
 * App._mySettings. Each time the page appears, both pickers are filled from semicolon-separated
 * resource texts, and the stored values are preselected. Changing the language applies its culture
 * and then reloads the start-page options in that language.
 */
using System.Globalization;
using Microsoft.Extensions.DependencyInjection;

namespace M_AkkadianWriting;

public partial class P_Settings : ContentPage
{
    private banditoth.MAUI.Multilanguage.Interfaces.ITranslator? translator;
    public P_Settings()
    {
        InitializeComponent();
    }
    protected override void OnAppearing()
    {
        this.FlowDirection = App.SetFlowDirection();
        base.OnAppearing();

        translator = App.ServiceProvider.GetService<banditoth.MAUI.Multilanguage.Interfaces.ITranslator>()!;
        var _languages = App.GetResxText("languages").Split(';');
        pkr_sprache.ItemsSource = _languages;
        // Selects the first entry that contains the stored code, ignoring case. If no entry
        // matches, the selection is null.
        pkr_sprache.SelectedItem = _languages.Where(o => o.Contains(App._mySettings.sprache, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

        SetPicker(Pkr_StartPage, "startPageOpts",App._mySettings.startPage);
    }
    private void SetPicker( Picker picker, string options, string item2set)
    {
        var items = App.GetResxText(options).Split(';');
        picker.ItemsSource = items;
        // An empty stored value leaves the picker with no selection.
        picker.SelectedItem = items.Where(o => !String.IsNullOrEmpty(item2set) && o.Contains(item2set, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();
    }
    private void pkr_sprache_SelectedIndexChanged(object sender, EventArgs e)
    {
        if ((sender as Picker).SelectedItem != null)
        {
            // Each entry must begin with a two-letter culture code. An entry shorter than two
            // characters throws.
            App._mySettings.sprache = (sender as Picker).SelectedItem.ToString().Substring(0, 2);
            translator.SetCurrentCulture(new CultureInfo(App._mySettings.sprache));
            this.FlowDirection = App.SetFlowDirection();
            // Replacing ItemsSource drops the old selection, so it is restored from the stored
            // value.
            SetPicker(Pkr_StartPage, "startPageOpts", App._mySettings.startPage);
        }
    }
    private void pkr_startPage_SelectedIndexChanged(object sender, EventArgs e)
    {
        if ((sender as Picker).SelectedItem != null)
        {
            var slcItem = (sender as Picker).SelectedItem.ToString().Split(':');
            // Stores only the text before the first colon. For example, "a:b" stores "a".
            App._mySettings.startPage = slcItem[0];
        }
    }
}
