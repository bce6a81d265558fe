/*
 * Checks that each SelectLanguage call replaces the table GetString and GetStringSize read. A
 * language with no table of its own reads the English text. An index past the end of the table
 * gives an empty text and size 0 rather than failing.
 */
using Xunit;

public class StringTableTests
{
    [Fact]
    public void SelectLanguageLoadsThatLanguagesTable()
    {
        // Each test resets the world before taking the singleton, so a language chosen by an
        // earlier test doesn't carry into this one.
        World.Reset();
        CStringManager strings = CSingleton<CStringManager>.GetInst;

        strings.SelectLanguage(Common.eStringType.en);
        Assert.Equal("Enhance", strings.GetString(0));
        Assert.Equal(34, strings.GetStringSize(0));

        strings.SelectLanguage(Common.eStringType.ja);
        Assert.Equal("強化値", strings.GetString(0));
        Assert.Equal(Common.eStringType.ja, strings.GetLanguageSet());
    }

    [Fact]
    public void PortugueseHasNoTableOfItsOwnAndShowsTheEnglishText()
    {
        World.Reset();
        CStringManager strings = CSingleton<CStringManager>.GetInst;
        strings.SelectLanguage(Common.eStringType.pt);
        Assert.Equal("Enhance", strings.GetString(0));
    }

    [Fact]
    public void AnIndexPastTheTableGivesAnEmptyText()
    {
        World.Reset();
        CStringManager strings = CSingleton<CStringManager>.GetInst;
        strings.SelectLanguage(Common.eStringType.en);
        Assert.Equal(string.Empty, strings.GetString(100000));
        Assert.Equal(0, strings.GetStringSize(100000));
    }
}
