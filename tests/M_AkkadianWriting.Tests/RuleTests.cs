using Xunit;

namespace M_AkkadianWriting.Tests;

// The rules and error paths that the jobs rest on.
public class RuleTests
{
    [Fact]
    public void MoreThanSixAndAnyWedgeChoices()
    {
        // Item 7 of a count picker stands for more than six and item 8 for any; the other counts
        // stay 0.
        var s = Phone.Run("menu Decipher", "tap @ 0", "pick Cbox_Dish 7", "pick Cbox_Dish 8");
        Assert.Contains("\n0. 𒐌 | imin, sebe | IMIN\n1\n", s[3]);
        Assert.Contains("\n0. 𒁹 | diš | DIŠ\n1. 𒍝 | za, ṣa, sà | ZA\n2. 𒐌 | imin, sebe | IMIN\n3\n", s[4]);
    }

    [Fact]
    public void LetterKeysChooseSyllablesByTheirFirstLetter()
    {
        var s = Phone.Run("menu Writing", "tap Ⓐ", "tap š", "tap s", "tap ṭ", "tap t", "tap d", "tap u");
        Assert.Contains("\n[ša] [šu]\n", s[3]);      // š ṣ ṭ ḫ ḏ ṯ ẓ ḍ ḥ match exactly
        Assert.Contains("\n[sa]\n", s[4]);           // t s h d: by their first letter, not ṭ š ṣ
        Assert.Contains("\n[ṭi]\n", s[5]);
        Assert.Contains("\n[ta]\n", s[6]);
        // Longer readings are listed as well when they start with the letter.
        Assert.Contains("\n[da] [di] [diš]\n", s[7]);
        Assert.Contains("\n[u] [ú]\n", s[8]);        // the others: diacritics removed
    }

    [Fact]
    public void SignWithSeveralReadingsGivesAKeyForEach()
    {
        // 𒀭 reads an and il, so each reading gets its own key, in Latin and in Arabic.
        var s = Phone.Run("menu Writing", "tap Ⓐ", "tap i", "tap il", "tap Ⓐ", "tap إ");
        Assert.Contains("\n[i] [il]\n", s[3]);
        Assert.Contains("\n𒀭\n[il]\n", s[4]);
        Assert.Contains("\n[إي] [إل]\n", s[6]);
    }

    [Fact]
    public void BackspaceOnAnEmptyTextWarns()
    {
        var s = Phone.Run("menu Writing", "tap ⌫", "menu Cuneiform", "tap ⌫", "menu Decipher", "tap ⌫");
        Assert.Contains("ALERT Warning: There is nothing to delete: ⌫ deletes the last sign.", s[2]);
        // On the sign list page the alert has an empty title.
        Assert.Contains("ALERT : There is nothing to delete: ⌫ deletes the last sign.", s[4]);
        Assert.Contains("ALERT Warning: There is nothing to delete: ⌫ deletes the last sign.", s[6]);
    }
}
