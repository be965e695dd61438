/*
 * Checks the entries list through grid postbacks. The constructor replaces TB_LANCAMENTO with a
 * known set of rows in one batch, and Open signs in and loads the page. Each test then posts a
 * Page$, Sort$, Filter$ or Cmd$ argument to GridListaLancamentos and reads the descriptions back
 * with Rows. The expected orders show ten rows a page and Lanc 12 first by default.
 */
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

// The entries list (ListaLancamentosPage): the open month's entries, filter row, sorting, pages and row buttons.
[Collection("site")]
public class EntryListTests
{
    private const string Page = "/pages/financeiro/projeto-cafinp.main/Source/DataPages/ListaLancamentosPage.aspx";
    private const string Grid = "GridListaLancamentos";
    private readonly Site site;
    private readonly int month, year;

    // Entries "Lanc 01".."Lanc 12" of the open month (value i*10+0.5, included in that order; i%3: 0 Receita, 1 Despesa,
    // 2 Transferência) and one of another month.
    public EntryListTests(Site site)
    {
        this.site = site;
        (month, year) = site.OpenMonth();
        var sql = new StringBuilder("DELETE FROM TB_LANCAMENTO;");
        string[] types = { "Receita", "Despesa", "Transferência" };
        // types[i % 3]: Lanc 12 (12 % 3 = 0) is Receita worth 120.5, Lanc 11 is Transferência and
        // Lanc 10 is Despesa; the row-button cases rely on this.
        for (int i = 1; i <= 12; i++)
            sql.Append(Insert($"Lanc {i:00}", i, types[i % 3], i * 10 + 0.5, month, year));
        // The next month, moving to January of the next year after December.
        sql.Append(Insert("Outro mes", 13, "Receita", 5, month % 12 + 1, month == 12 ? year + 1 : year));
        site.Sql("bradator_cafinpi", sql.ToString());
    }

    private string Insert(string description, int i, string type, double value, int refMonth, int refYear)
    {
        // LANC_DATA always uses the open month, even for "Outro mes", so that row differs only in
        // its reference month. Its absence from the list therefore shows the list filters by
        // reference month, not by date. Inclusion times run 08:01 to 08:13 in the order of i, and
        // the value uses the invariant culture so 10.5 is written with a point.
        return "INSERT INTO TB_LANCAMENTO (LANC_DESCRICAO, LANC_DATA, LANC_TIPO, LANC_VALOR, LANC_DATA_HORA_INCLUSAO, CAT_NOME, CT_ID, "
            + "mesReferencia, anoReferencia, nota_recibo, anexo2, anexo3) VALUES "
            + $"('{description}', '{year}-{month:00}-{(i > 28 ? 28 : i):00} 00:00:00', '{type}', {value.ToString(System.Globalization.CultureInfo.InvariantCulture)}, "
            + $"'{year}-{month:00}-01 08:{i:00}:00', 'Dízimos', 1, {refMonth}, {refYear}, 'nota{i}.pdf', 'a2_{i}.pdf', 'a3_{i}.pdf');";
    }

    private string Id(string description)
    {
        // Returns the LANC_ID as text; it assumes the description is unique.
        return site.Sql("bradator_cafinpi", $"SELECT LANC_ID FROM TB_LANCAMENTO WHERE LANC_DESCRICAO = '{description}';");
    }

    // Descriptions (GridColumn2) of the grid's rows, in order.
    private static string Rows(string html)
    {
        // Takes the second cell of each data row (classes rgRow and rgAltRow), which holds the
        // description.
        return string.Join(",", Regex.Matches(html, "<tr class=\"rg(?:Row|AltRow)\">\\s*<td>[^<]*</td><td>([^<]*)</td>").Select(m => m.Groups[1].Value));
    }

    private static string Range(int from, int to)
    {
        int step = from <= to ? 1 : -1;
        // Range(12, 3) gives "Lanc 12,Lanc 11,...,Lanc 03" (ten names), and Range(2, 1) gives
        // "Lanc 02,Lanc 01".
        return string.Join(",", Enumerable.Range(0, System.Math.Abs(to - from) + 1).Select(k => $"Lanc {from + k * step:00}"));
    }

    private Browser Open()
    {
        var browser = Browser.SignedIn(site);
        browser.Get(Page);
        return browser;
    }

    private static void Filter(Browser browser, string column, string value, string function)
    {
        // Posts the filter value and function fields of the column, with Filter$column as the
        // grid's event argument.
        browser.Post(new() { [$"{Grid}$FV${column}"] = value, [$"{Grid}$FF${column}"] = function }, Grid, "Filter$" + column);
    }

    [Fact]
    public void ListsTheOpenMonthsEntriesNewestFirstWithTheMonthInTheTitle()
    {
        var browser = Open();
        string[] names = { "", "Janeiro", "Fevereiro", "Março", "Abril", "Maio", "Junho", "Julho", "Agosto", "Setembro", "Outubro", "Novembro", "Dezembro" };
        Assert.Contains($"<span id=\"Label1\">Lançamentos  - Referente ao mês: {names[month]}/{year}</span>", browser.Html);
        // Twelve entries at ten a page: Lanc 12 down to Lanc 03 here, and the rest on page 2.
        Assert.Equal(Range(12, 3), Rows(browser.Html));
        Assert.DoesNotContain("Outro mes", browser.Html);
        Assert.Matches($"<td>Dízimos</td><td>Lanc 12</td><td>12/{month:00}/{year}</td><td>Receita</td><td>Caixa</td><td>120,50</td>", browser.Html);
        Assert.Contains("Página 1 de 2", browser.Html);
        Assert.DoesNotContain("value=\"Between\"", browser.Html);
    }

    [Fact]
    public void NextPageShowsTheRemainingEntries()
    {
        var browser = Open();
        // Page$1 is the second page, since the index starts at 0.
        browser.Post(new(), Grid, "Page$1");
        Assert.Equal(Range(2, 1), Rows(browser.Html));
        Assert.Contains("Página 2 de 2", browser.Html);
    }

    [Fact]
    public void HeaderSortsByValueAscendingThenDescending()
    {
        var browser = Open();
        browser.Post(new(), Grid, "Sort$LANC_VALOR");
        // Ascending by value (10.5 up to 120.5) puts Lanc 01 to 10 on the first page; the second
        // click reverses this back to the default order.
        Assert.Equal(Range(1, 10), Rows(browser.Html));
        browser.Post(new(), Grid, "Sort$LANC_VALOR");
        Assert.Equal(Range(12, 3), Rows(browser.Html));
    }

    [Fact]
    public void FilterRowNarrowsByTextAndByComparison()
    {
        var browser = Open();
        Filter(browser, "GridColumn2", "1", "Contains");
        // Descriptions containing "1", newest first: Lanc 12, 11, 10 and 01.
        Assert.Equal("Lanc 12,Lanc 11,Lanc 10,Lanc 01", Rows(browser.Html));
        // "100,5" is Brazilian decimal format. It combines with the text filter, leaving 120.5 and
        // 110.5; 100.5 itself is not greater.
        Filter(browser, "GridColumn13", "100,5", "GreaterThan");
        Assert.Equal("Lanc 12,Lanc 11", Rows(browser.Html));
        Filter(browser, "GridColumn2", "", "NoFilter");
        // With the text filter cleared, LessThan replaces GreaterThan on the value column: 10.5
        // and 20.5 remain.
        Filter(browser, "GridColumn13", "30", "LessThan");
        Assert.Equal("Lanc 02,Lanc 01", Rows(browser.Html));
        // A text function on the numeric column matches the value's digits.
        Filter(browser, "GridColumn13", "20", "Contains");
        // Only 120.5 and 20.5 contain the digits 20.
        Assert.Equal("Lanc 12,Lanc 02", Rows(browser.Html));
        // No row after a filter: the header and the filter row stay, to change the filter.
        Filter(browser, "GridColumn4", "Nada", "StartsWith");
        Assert.Contains("Nenhum registro.", browser.Html);
        Assert.Contains("rgFilterRow", browser.Html);
    }

    [Theory]
    [InlineData(0, "GridColumn16", "Lanc 12", "/Relatorios/ReciboEntrada.aspx?ParamIDLancamento={id}")]
    [InlineData(2, "GridColumn16", "Lanc 10", "/Relatorios/ReciboSaida.aspx?ParamIdLancamento={id}")]
    [InlineData(1, "GridColumn14", "Lanc 11", "/Finaneiro/TransferenciaPage.aspx?ParamTransf={id}")]
    [InlineData(0, "GridColumn14", "Lanc 12", "/Finaneiro/LancamentosPage.aspx?ParamLancamento={id}&ParamLink=nota12.pdf&ParamLink2=a2_12.pdf&ParamLink3=a3_12.pdf")]
    [InlineData(1, "GridColumn15", "Lanc 11", "/Finaneiro/Processos/Processo_Excluir_Transferencia.aspx?ParamTF_ID={id}")]
    [InlineData(2, "GridColumn15", "Lanc 10", "/Finaneiro/Processos/Processo_Excluir_Lancamento.aspx?ParamLancID={id}")]
    public void RowButtonNavigatesByTheEntrysType(int row, string command, string description, string url)
    {
        var browser = Open();
        // Posts the button of grid row `row` in column `command`. It must emit exactly one
        // Navigate call and leave the list as it was.
        browser.Post(new(), Grid, $"Cmd${command}${row}");
        Assert.Contains($"Navigate('{url.Replace("{id}", Id(description))}', true, null, {{ Modal: false, Center: false }});", browser.Html);
        Assert.Single(Regex.Matches(browser.Html, "Navigate\\("));
        Assert.Equal(Range(12, 3), Rows(browser.Html));
    }

    [Fact]
    public void OpenButtonPassesTheAttachmentNamesEscaped()
    {
        // The attachment name carries a quote (doubled for SQL) and an ampersand, which must
        // arrive URL-encoded as %27 and %26, with the space as %20.
        site.Sql("bradator_cafinpi", "UPDATE TB_LANCAMENTO SET nota_recibo = 'nota d''agua&1.pdf' WHERE LANC_DESCRICAO = 'Lanc 12';");
        var browser = Open();
        browser.Post(new(), Grid, "Cmd$GridColumn14$0");
        Assert.Contains($"Navigate('/Finaneiro/LancamentosPage.aspx?ParamLancamento={Id("Lanc 12")}&ParamLink=nota%20d%27agua%261.pdf&ParamLink2=a2_12.pdf&ParamLink3=a3_12.pdf', true", browser.Html);
    }
}
