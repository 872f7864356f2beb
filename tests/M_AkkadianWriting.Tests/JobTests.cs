using Xunit;

namespace M_AkkadianWriting.Tests;

public class JobTests
{
    [Fact]
    public void FirstStartGreetsAndALaterStartOpensTheChosenStartPage()
    {
        var phone = new Phone();
        string first = phone.Start("menu Settings", "pick Pkr_StartPage 1", "sleep");
        Assert.StartsWith("ALERT Welcome: This app detects that this is the first launch!", first);
        Assert.Contains("== AkkadianWriting ==\nWelcome\nWelcome to AkkadianWriting!", first);
        Assert.Contains("Pkr_StartPage: Writing: start on the syllable keyboard", first);

        string again = phone.Start();
        Assert.StartsWith("== Writing ==", again);
        Assert.DoesNotContain("first launch", again);
    }
}
