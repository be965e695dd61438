/*
 * Opens the document viewer page with query parameters and checks that the iframe source and the
 * four text boxes show the values the page was given. A second test sends a year that is not a
 * number and leaves out the other parameters to see what the page falls back to.
 */
using Xunit;

[Collection("site")]
public class ViewerTests
{
    private readonly Site site;

    public ViewerTests(Site site)
    {
        this.site = site;
    }

    [Fact]
    public void ShowsTheDocumentInTheFrameWithItsYearMonthAndChurch()
    {
        var browser = Browser.SignedIn(site);
        browser.Get("/DataPages/VisualizarArquivosPage.aspx?ParamLink=/Scripts/projeto.js&ParamAno=2026&ParamMes=07&ParamCodigoIGreja=IGR001");
        Assert.Contains("<iframe id=\"IFrame1\" src=\"/Scripts/projeto.js\"", browser.Html);
        Assert.Matches("name=\"RadTextBox1\" value=\"/Scripts/projeto.js\"", browser.Html);
        Assert.Matches("name=\"RadTextBox2\" value=\"2026\"", browser.Html);
        // The month is given as "07" but shown as "7", so the page reads it as a number.
        Assert.Matches("name=\"RadTextBox3\" value=\"7\"", browser.Html);
        Assert.Matches("name=\"RadTextBox4\" value=\"IGR001\"", browser.Html);
    }

    [Fact]
    public void YearThatIsNotANumberIsEmptyAndMissingValuesAreDefaults()
    {
        var browser = Browser.SignedIn(site);
        browser.Get("/DataPages/VisualizarArquivosPage.aspx?ParamAno=abc");
        Assert.Contains("<iframe id=\"IFrame1\" src=\"\"", browser.Html);
        Assert.Matches("name=\"RadTextBox2\" value=\"\"", browser.Html);
        // With no month given, the page shows 0, while the missing link and church show as empty.
        Assert.Matches("name=\"RadTextBox3\" value=\"0\"", browser.Html);
        Assert.Matches("name=\"RadTextBox4\" value=\"\"", browser.Html);
    }
}
