/*
 * Runs a cuneiform writing pad with a Latin or Arabic transliteration keyboard. A letter key
 * filters the sign list by reading. Tapping a sign appends its glyph to one text and its bracketed
 * reading to a parallel text. Both texts live in static fields, so they survive a new page
 * instance, and every edit copies them into Lbl_input and Lbl_latein. When the page appears it
 * chooses the layout and sign template, then builds the sign list from signs whose kategorie
 * contains 'k'. The texts can be shared, copied, pasted, or saved to and loaded from a JSON file,
 * with the two texts joined by a blank line.
 */
using System.Text.Json;

namespace M_AkkadianWriting;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class P_Writing : ContentPage
{
    /// <summary>
    /// All keyboard signs, with one entry per reading. It is filled only while null, so it is built
    /// once per page instance.
    /// </summary>
    public List<CuneiSign> keys { get; set; }
    /// <summary>
    /// Signs matching the last pressed letter key, shown through bindings that are refreshed by
    /// resetting BindingContext.
    /// </summary>
    public List<CuneiSign> keys4Taste { get; set; }
    public List<string> signsBoard { get; set; }
    /// <summary>
    /// Glyph text, which the backspace key shortens two chars at a time.
    /// </summary>
    private static string _oldCharText;
    private static string _lateinText = "";
    private static string _dialect = "Sumero-Akkadian";
    /// <summary>
    /// Parallel by index with arabischKeys. An Arabic letter is translated by taking the Latin
    /// entry at its index, so both lists must keep the same order and length.
    /// </summary>
    private readonly List<string>? lateinKeys = new() {
                                "ṣ", "q", "p", "ḫ", "g", "d", "e", "i", "u", "ʾ", "š", "s", "y", "b", "l",
                                "a", "t", "n", "m", "k", "ṭ", "r", "w", "z", "𒀭", "⎵", "⎘", "⌫", "❌", "Ⓐ", "💡",
                                "ḏ", "ṯ", "ẓ", "ḍ", "ḥ", "h", "ʿ"
                            };

    private readonly List<string>? arabischKeys = new() {
                                "ص", "ق", "ف", "ح", "ج", "د", "اَ", "إ", "اُ", "ء", "ش", "س", "ي", "ب", "ل",
                                "ا", "ت", "ن", "م", "ك", "ط", "ر", "و", "ز", "𒀭", "⎵", "⎘", "⌫", "❌", "Ⓐ", "💡",
                                "ذ", "ث", "ظ", "ض", "خ", "هـ", "ع"
                            };
    public P_Writing()
    {
        InitializeComponent();
    }
    private async void ContentPage_Appearing(object sender, EventArgs e)
    {
        // Only "lt" selects the Latin layout; any other setting gives the Arabic one.
        signsBoard = App._mySettings.keyboard == "lt" ? lateinKeys : arabischKeys;
        BindingContext=this;
        if (App._mySettings.keyboard == "lt")
            await SetSyllabKeyboard("lt", "keyLT");
        else
            await SetSyllabKeyboard("ar", "keyAR");

        if (keys == null)
        {
            keys=new();
            foreach(CuneiSign sign in App._cuneiSigns)
            {
                if (sign.kategorie != null)
                {
                    if (sign.kategorie.Contains('k'))
                        GetKeyboardKeys(sign);
                }
            }
        }
    }
    /// <summary>
    /// A keyLt such as "ba|pa" yields two clones, each holding one reading and the keyAr part at
    /// the same index. keyAr therefore needs at least as many '|' parts as keyLt.
    /// </summary>
    void GetKeyboardKeys(CuneiSign sign)
    {
        string[] lateinstr = sign.keyLt.Split('|');
        string[] arabstr = sign.keyAr.Split('|');
        if (lateinstr.Length > 1)
        {
            for (int i = 0; i < lateinstr.Length; i++)
            {
                // Cloning leaves the shared sign in App._cuneiSigns unchanged.
                CuneiSign a = (CuneiSign)sign.Clone();
                a.keyLt=lateinstr[i];
                a.keyAr=arabstr[i];
                keys.Add(a);
            }
        }
        else
        {
            keys.Add(sign);
        }

    }
    private async void Btn_share_Clicked(object sender, EventArgs e)
    {
        ShareTextRequest request = new()
        {
            Title = "Cuneiform - Keilschrift - نص بالكتابة المسمارية",
            Text = $"{_oldCharText}\n\n" +
                    $"{Lbl_latein.Text}\n\n" +
                    $"{App.GetResxText("shareHint")}",
            Subject = "Cuneiform - Keilschrift - نص بالكتابة المسمارية"
        };

        await Share.Default.RequestAsync(request);
    }
    private async void Btn_folder_Clicked(object sender, EventArgs e)
    {
        string file = Path.Combine(App._dataPath, "padData.jsn");
        var answer = await Shell.Current.DisplayActionSheet(
                App.GetResxText("storageDataMessage"),
                App.GetResxText("cancel"),
                null, App.SetFlowDirection(), App.GetResxText("storageDataAppend"), App.GetResxText("storageDataRead"),
                    " ", App.GetResxText("storageDataWrite"));
        // The branch is chosen by the first char of the picked label, so the resource texts must
        // start with these arrows. Cancel, the " " entry and a null answer all reach default.
        switch (answer?[0])
        {
            case '↬':
                ReadAndDisplay(file, "append");
                break;
            case '↪':
                ReadAndDisplay(file, "overwrite");
                break;
            case '↩':
                // Both texts are stored as one JSON string, joined by the same blank line that
                // ReadAndDisplay splits on.
                string mysend = JsonSerializer.Serialize(_oldCharText + "\n\n" + Lbl_latein.Text);
                File.WriteAllText(file, mysend);
                break;
            default:
                break;
        }
    }
    private async void ReadAndDisplay(string file, string art)
    {
        try
        {
            string myread = File.ReadAllText(file);
            // Empty parts are dropped. With fewer than two parts, nothing changes. A missing file
            // or bad JSON lands in the catch and shows the noData alert.
            string[] data = JsonSerializer.Deserialize<string>(myread).Split(new string[] { "\n\n" }, StringSplitOptions.RemoveEmptyEntries);
            if (data.Length > 1)
            {
                if (art.Contains("over"))
                {
                    Lbl_input.Text = _oldCharText = data[0];
                    Lbl_latein.Text = _lateinText = data[1];
                }
                else
                {
                    // Append mode adds the stored texts after the current ones instead of
                    // replacing them.
                    Lbl_input.Text = _oldCharText = _oldCharText + data[0];
                    Lbl_latein.Text = _lateinText = _lateinText + data[1];
                }
            }
        }
        catch (Exception ex)
        {
            await DisplayAlert("", (App.GetResxText("noData")), App.GetResxText("ok"));
        };
    }
    private async void Btn_Copy_Clicked(object sender, EventArgs e)
    {
        if (!string.IsNullOrEmpty(Lbl_input.Text))
        {
            await Clipboard.SetTextAsync(Lbl_input.Text + "\n\n" + Lbl_latein.Text);
            await DisplayAlert("", App.GetResxText("copied"), App.GetResxText("ok"));
        }
        else
            await DisplayAlert("", (App.GetResxText("noData")), App.GetResxText("ok"));
    }
    private async void Btn_Help_Clicked(object sender, EventArgs e)
    {
        // The help page index comes from the ClassId set on the toolbar item.
        P_Help._idx = Convert.ToInt32((sender as ToolbarItem).ClassId);
        await Shell.Current.GoToAsync($"///Help");
    }
    void Syllable_Clicked(object sender, EventArgs e)
    {
        // The button's BindingContext is the CuneiSign that the bindable layout item was created
        // for.
        CuneiSign sign = (sender as Button)?.BindingContext as CuneiSign;
        _oldCharText += sign.cuneiform;

        if (App._mySettings.keyboard!="ar")
            _lateinText = _lateinText + "[" + sign.keyLt + "]";
        else
            _lateinText = _lateinText + "[" + sign.keyAr + "]";

        Lbl_input.Text=_oldCharText;
        Lbl_latein.Text = _lateinText;
    }
    private async void Keyboard_Clicked(object sender, EventArgs e)
    {
        string val = (sender as Button).Text;
        switch (val)
        {
            // Two spaces match the two chars that backspace removes. The empty "[]" keeps the
            // reading text in step, so one backspace undoes one space.
            case "⎵":
                _oldCharText += "  ";
                Lbl_input.Text = _oldCharText;
                _lateinText += "[]";
                Lbl_latein.Text = _lateinText;
                break;
            case "Ⓐ":
                if (App._mySettings.keyboard=="ar")
                {
                    signsBoard = lateinKeys;
                    App._mySettings.keyboard="lt";
                    await SetSyllabKeyboard("lt", "keyLT");
                }                    
                else
                {
                    signsBoard = arabischKeys;
                    App._mySettings.keyboard = "ar";
                    await SetSyllabKeyboard("ar", "keyAR");
                }
                // The properties raise no change notification, so BindingContext is cleared and
                // reassigned to make the bindings reread signsBoard and the template.
                BindingContext= null;
                BindingContext=this;
                break;
            case "⎘":
                string mydata = await Clipboard.GetTextAsync();
                if (!String.IsNullOrEmpty(mydata))
                {
                    // Pasted text is read in the copy format, glyphs then a blank line then
                    // readings. Without a readings part, one "[]" is added per two chars, so 6
                    // chars give three pairs.
                    string[] texts = mydata.Split(new string[] { "\n\n" }, StringSplitOptions.RemoveEmptyEntries);
                    _oldCharText += texts[0];
                    Lbl_input.Text = _oldCharText;
                    if (texts.Length > 1)
                        _lateinText += texts[1];
                    else
                        for (int b = 0; b < texts[0].Length / 2; b++)
                            _lateinText += "[]";

                    Lbl_latein.Text = _lateinText;
                }
                break;
            case "⌫":
                if (string.IsNullOrEmpty(_oldCharText) || _oldCharText.Length < 2)
                {
                    await DisplayAlert(App.GetResxText("warning"), (App.GetResxText("deleteCharHint") ?? ""), App.GetResxText("ok"), App.SetFlowDirection());
                    break;
                }
                // Removes the last two chars, which is one space-key entry or one cuneiform code
                // point. Such a code point lies outside the BMP and so takes two UTF-16 chars.
                Lbl_input.Text = _oldCharText = _oldCharText.Remove(_oldCharText.Length - 2, 2);
                // Cuts from the last '[' to the end, so "[ba][an]" becomes "[ba]".
                if (_lateinText.Contains('['))
                    Lbl_latein.Text = _lateinText = _lateinText.Remove(_lateinText.LastIndexOf('['));
                break;
            case "❌":
                if (await DisplayAlert(App.GetResxText("warning"), App.GetResxText("realyDelete"), App.GetResxText("ok"), App.GetResxText("no"), App.SetFlowDirection()))
                    Lbl_latein.Text= Lbl_input.Text= _lateinText= _oldCharText= "";
                break;
            case "𒀭":
                await Navigation.PushAsync(new P_CuneiformSigns());
                break;
            case "💡":
                await DisplayAlert(App.GetResxText("notice"), App.GetResxText("noticeExtraKeys"), App.GetResxText("ok"), App.SetFlowDirection());
                break;
            default:
                var gesucht = val;
                if (App._mySettings.keyboard=="ar")
                    gesucht= lateinKeys[arabischKeys.IndexOf(val)];
                // LINQ OrderBy is stable, so the second OrderBy sorts by keyLt while entries with
                // equal keyLt keep their syllable order.
                keys4Taste = keys.Where(c => CheckTaste(c.keyLt, gesucht)).OrderBy(c => c.syllable).OrderBy(c => c.keyLt).ToList();
                BindingContext=null;
                BindingContext=this;
                break;
        }
    }
    /// <summary>
    /// Letters with a dot or breve must match the start of the reading exactly. Plain t, s, h and d
    /// also match exactly, so "t" does not match "ṭa". Other keys are compared with the reading
    /// after XMethoden.RemoveDiacritics. The culture comparison ignores only case.
    /// </summary>
    private bool CheckTaste(string inhalt, string taste)
    {
        if (new List<string> { "ḫ", "š", "ṣ", "ṭ", "ḏ", "ṯ", "ẓ", "ḍ", "ḥ" }.Contains(taste))
        {
            if (inhalt.StartsWith(taste, StringComparison.InvariantCultureIgnoreCase))
                return true;
            else return false;
        }
        else if (taste == "t" || taste == "s" || taste == "h" || taste == "d")
        {
            if (inhalt.StartsWith(taste, StringComparison.InvariantCultureIgnoreCase))
                return true;
        }
        else
        {
            if (XMethoden.RemoveDiacritics(inhalt).StartsWith(taste, StringComparison.InvariantCultureIgnoreCase))
                return true;
        };
        return false;
    }
    private void Btn_ChgGlyph_Clicked(object sender, EventArgs e)
    {
        ChangeDialect();
    }
    private void ChangeDialect()
    {
        // Each call switches between the two dialects, updating the label text and the input font
        // together.
        if (_dialect.Contains("Assyr"))
        {
            Lbl_input.FontFamily = DeviceInfo.Platform == DevicePlatform.Android ? "Cuneiform" : "Segoe UI";
            Lbl_dialect.Text = _dialect = "Sumero-Akkadian";
        }
        else
        {
            Lbl_input.FontFamily= DeviceInfo.Platform==DevicePlatform.Android ? "Assyrian" : "Assyrian";
            Lbl_dialect.Text = _dialect = "Neo-Assyrian";
        }
    }
    /// <summary>
    /// Saves the layout choice in settings and applies the named data template to Flx_KeySyllable.
    /// The work is synchronous, and a completed task is returned.
    /// </summary>
    private Task SetSyllabKeyboard(string sp, string template)
    {
        App._mySettings.keyboard = sp;
        DataTemplate syllbar = FindByName(template) as DataTemplate;
        BindableLayout.SetItemTemplate(Flx_KeySyllable, syllbar);
        return Task.CompletedTask;
    }

}
