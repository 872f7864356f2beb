/*
 * Runs each user-level job of the app end to end. Each test gives Phone a script of taps, picks
 * and typed text, and Phone starts the app in its own process. The test then checks what was
 * printed after each step. Entry n of the result is the screen after input step n, counting from
 * one. Tests that keep one Phone start it more than once on the same app data folder, to check
 * what survives a restart.
 */
using System.Text.Json;
using Xunit;

namespace M_AkkadianWriting.Tests;

// One test a job, through the app on the phone stand-in.
public class JobTests
{
    /// <summary>
    /// Most scripts begin with this step, so s[1] is the Writing page and the next step lands in
    /// s[2].
    /// </summary>
    const string Keyboard = "menu Writing";

    [Fact]
    public void FirstStartGreetsAndALaterStartOpensTheChosenStartPage()
    {
        var phone = new Phone();
        // Entry 1 of Pkr_StartPage is Writing, so the second start opens Writing instead of the
        // welcome alert.
        var first = phone.Start("menu Settings", "pick Pkr_StartPage 1", "sleep");
        Assert.StartsWith("ALERT Welcome: This app detects that this is the first launch!", first[0]);
        Assert.Contains("== AkkadianWriting ==\nWelcome\nWelcome to AkkadianWriting!", first[0]);
        Assert.Contains("Pkr_StartPage: Writing: start on the syllable keyboard", first[2]);

        var again = phone.Start();
        Assert.StartsWith("== Writing ==", again[0]);
        Assert.DoesNotContain("first launch", again[0]);
    }

    [Fact]
    public void LatinKeysWriteSyllables()
    {
        // Ⓐ shows the Latin letters and b lists its syllables. ⎵ adds a space with an empty
        // reading [], and each ⌫ removes the last entry. ❌ asks first: answer 2 (No) keeps the
        // text, and answer 1 (OK) clears it.
        var s = Phone.Run(Keyboard, "tap Ⓐ", "tap b", "tap ba", "tap Flx_KeySyllable/bi", "tap ⎵", "tap ⌫", "tap ⌫",
                          "tap ❌", "2", "tap ❌", "1");
        Assert.Contains(" [b] [l] [a] ", s[2]);
        Assert.Contains("\n[ba] [bi] [bu]\n", s[3]);
        Assert.Contains("\n𒁀𒁉\n[ba][bi]\n", s[5]);
        Assert.Contains("\n𒁀𒁉  \n[ba][bi][]\n", s[6]);
        Assert.Contains("\n𒁀𒁉\n[ba][bi]\n", s[7]);
        Assert.Contains("\n𒁀\n[ba]\n", s[8]);
        Assert.Contains("ALERT Warning: Really delete all?\n  1) OK\n  2) No", s[9]);
        Assert.Contains("\n𒁀\n[ba]\n", s[10]);
        Assert.DoesNotContain("𒁀", s[12]);
    }

    [Fact]
    public void ArabicKeysWriteArabicReadings()
    {
        // The first Ⓐ shows the Latin letters and the second shows the Arabic ones. The Arabic
        // syllable then becomes the reading of the sign it writes.
        var s = Phone.Run(Keyboard, "tap Ⓐ", "tap Ⓐ", "tap ب", "tap با");
        Assert.Contains(" [b] [l] [a] ", s[2]);
        Assert.Contains(" [ب] [ل] [ا] ", s[3]);
        Assert.Contains("\n[با] [بي] [بو]\n", s[4]);
        Assert.Contains("\n𒁀\n[با]\n", s[5]);
    }

    [Fact]
    public void StoredTextLoadsInPlaceOrAppended()
    {
        // Choice 2 with nothing stored gives No data, and choice 4 stores 𒀀, as the later loads
        // show. After ❌ clears the text, ↪ Load the stored text puts 𒀀 back in place. Choice 1
        // appends a second copy, and back leaves the text as it was.
        var s = Phone.Run(Keyboard, "tap File", "2", "tap Ⓐ", "tap a", "tap Flx_KeySyllable/a", "tap File", "4",
                          "tap ❌", "1", "tap File", "↪ Load the stored text", "tap File", "1", "tap File", "back");
        Assert.Contains("ALERT : No data", s[3]);
        Assert.DoesNotContain("𒀀", s[10]);
        Assert.Contains("\n𒀀\n[a]\n", s[12]);
        Assert.Contains("\n𒀀𒀀\n[a][a]\n", s[14]);
        Assert.Contains("\n𒀀𒀀\n[a][a]\n", s[16]);  // closed with no choice

        var phone = new Phone();  // a stored reading without brackets
        // The stored text is one JSON string: a sign line, an empty line, then a reading with no
        // brackets. After ⌫, the screen still shows that reading, an, under the dialect name.
        File.WriteAllText(Path.Combine(phone.appData, "padData.jsn"), JsonSerializer.Serialize("𒀭\n\nan"));
        Assert.Contains("\nSumero-Akkadian\nan\n", phone.Start(Keyboard, "tap File", "2", "tap ⌫")[4]);
    }

    [Fact]
    public void CopiedTextPastesBack()
    {
        // Copy on an empty text gives No data. After the text is cleared, ⎘ pastes back both 𒀀 and
        // its reading.
        var s = Phone.Run(Keyboard, "tap Copy", "tap Ⓐ", "tap a", "tap Flx_KeySyllable/a", "tap Copy", "tap ❌", "1", "tap ⎘");
        Assert.Contains("ALERT : No data", s[2]);
        Assert.Contains("ALERT : Copied", s[6]);
        Assert.DoesNotContain("𒀀", s[8]);
        Assert.Contains("\n𒀀\n[a]\n", s[9]);
    }

    [Fact]
    public void DialectButtonSwitchesTheDialect()
    {
        var s = Phone.Run(Keyboard, "tap Btn_ChgGlyph", "tap Btn_ChgGlyph");
        Assert.Contains("\nSumero-Akkadian\n", s[1]);
        Assert.Contains("\nNeo-Assyrian\n", s[2]);
        Assert.Contains("\nSumero-Akkadian\n", s[3]);
    }

    [Fact]
    public void WedgeCountsListTheMatchingSigns()
    {
        // After tap @ 0, every box shows 0 and no sign matches. One Dish leaves only DIŠ, and * in
        // every box lets all 27 signs match, numbered 0 to 26.
        var s = Phone.Run("menu Decipher", "tap @ 0", "pick Cbox_Dish 1", "select 0", "tap ⌫", "tap @ *");
        Assert.Contains("\n0\nsigns with these wedges\nCbox_Dish: 0 𒁹\nCbox_Ash: 0 𒀸\nCbox_TenuUp: 0 𒀺\nCbox_TenuDn: 0 𒀹\nCbox_Winkelhaken: 0 𒌋\n", s[2]);
        Assert.Contains("\n0. 𒁹 | diš | DIŠ\n1\n", s[3]);
        Assert.Contains("\n𒁹\n[DIŠ]\n", s[4]);
        Assert.DoesNotContain("[DIŠ]", s[5]);
        Assert.Contains("\n26. 𒐌 | imin, sebe | IMIN\n27\n", s[6]);
        Assert.Contains("Cbox_Dish: * 𒁹\nCbox_Ash: * 𒀸\nCbox_TenuUp: * 𒀺\nCbox_TenuDn: * 𒀹\nCbox_Winkelhaken: * 𒌋", s[6]);
    }

    [Fact]
    public void SignListShowsFiltersAndWritesSigns()
    {
        // The filter finds signs by reading without diacritics (sa gives ŠA and SA), by Arabic
        // reading and by meaning. On the Writing page, 𒀭 opens this list.
        var s = Phone.Run("menu Cuneiform", "type SBr_filter sa", "select 1", "type SBr_filter أن", "type SBr_filter fish",
                          Keyboard, "tap 𒀭", "back");
        Assert.Contains("\n7. 𒀭 | AN :  أَن | an, il (dingir) | sky; god\n", s[1]);
        Assert.Contains("\n27\n", s[1]);
        Assert.Contains("\n0. 𒊭 | ŠA :  شا | ša | of; which\n1. 𒊓 | SA :  سا | sa | sinew; bowstring\nType filter letters\n2\n", s[2]);
        Assert.Contains("\n𒊓\n[SA]\n", s[3]);
        Assert.Contains("\n0. 𒀭 | AN :  أَن | an, il (dingir) | sky; god\nType filter letters\n1\n", s[4]);
        Assert.Contains("\n0. 𒄩 | ḪA :  حا | ḫa | fish\nType filter letters\n1\n", s[5]);
        Assert.StartsWith("tap 𒀭\n== Cuneiform signs ==", s[7]);
        Assert.StartsWith("back\n== Writing ==", s[8]);
    }

    [Fact]
    public void ChosenLanguageShowsItsTextsAcrossStarts()
    {
        var phone = new Phone();
        // Entry 1 of pkr_sprache is German and entry 2 is Arabic. The last pick comes while the
        // sign list is shown, and the next start still greets in Arabic.
        var s = phone.Start("menu Settings", "pick pkr_sprache 1", "menu Cuneiform", "menu Settings", "pick pkr_sprache 2",
                            "menu Cuneiform", "pick pkr_sprache 1", "sleep");
        Assert.Contains("== Einstellungen ==\nSprache\npkr_sprache: de - German\nStartseite\nPkr_StartPage: Welcome: mit der Begrüßung beginnen", s[2]);
        Assert.Contains("| A :  أ | a | Wasser\n", s[3]);
        Assert.Contains("== الإعدادات == (right to left)\nاللغة\n", s[5]);
        Assert.Contains("== الرموز المسمارية == (right to left)", s[6]);
        Assert.Contains("| A :  أ | a | ماء\n", s[6]);

        Assert.Contains("== AkkadianWriting == (right to left)\nأهلا وسهلا\n", phone.Start()[0]);
    }

    [Fact]
    public void HelpButtonsOpenTheirPagesTopic()
    {
        // Each page's Help opens on that page's own topic.
        var s = Phone.Run(Keyboard, "tap Help", "menu Cuneiform", "tap Help", "menu Decipher", "tap Help", "pick Pkr_HelpItems 3");
        Assert.Contains("== Help ==\nPkr_HelpItems: About the app and writing\nChoose a help topic\nAkkadianWriting writes Akkadian in cuneiform.", s[2]);
        Assert.Contains("Pkr_HelpItems: Entering cuneiform from the list\nChoose a help topic\nTap a sign in the list to write it.", s[4]);
        Assert.Contains("Pkr_HelpItems: Deciphering a sign\nChoose a help topic\nCount the wedges of a sign", s[6]);
        Assert.Contains("Pkr_HelpItems: Help and questions\nChoose a help topic\nQuestions and suggestions are welcome", s[7]);
    }

    [Fact]
    public void AboutShowsTheVersion()
    {
        Assert.Contains("\n1.0 (1)\n", Phone.Run("menu About")[1]);
    }

    [Fact]
    public void ShareSendsTheTextWithTheHint()
    {
        const string Shared = "SHARE Cuneiform - Keilschrift - نص بالكتابة المسمارية\n";
        // Decipher shares only its own text, 𒁹, not the 𒀀 written on the Writing page.
        var s = Phone.Run(Keyboard, "tap Ⓐ", "tap a", "tap Flx_KeySyllable/a", "tap Share",
                          "menu Decipher", "tap @ 0", "pick Cbox_Dish 1", "select 0", "tap Share");
        Assert.StartsWith($"tap Share\n{Shared}𒀀\n\n[a]\n\nWritten with AkkadianWriting\n", s[5]);
        Assert.StartsWith($"tap Share\n{Shared}𒁹\n\n[DIŠ]\n\nWritten with AkkadianWriting\n", s[10]);
    }
}
