/*
 * Checks the dashboard through a signed-in browser, using the Site shared by the "site"
 * collection. Each test empties TB_LANCAMENTO, writes its own entries with Add, and reads labels,
 * the bills list and Grid1 out of the returned HTML with regular expressions. Amounts go into the
 * SQL with a decimal point and come back in Brazilian format, with a decimal comma, and in the
 * grid also a dot between thousands. Postbacks name a pager button, the month combo or a grid
 * command, and the next assertion reads the HTML the page answers with.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

// The dashboard (PainelPage): open month's totals, bills due (Repeater1, Pager1, CBMes), entries grid, due-today alert.
[Collection("site")]
public class DashboardTests
{
    /// <summary>
    /// Signing in is expected to land here, since Utility.StartPageName points at this page.
    /// </summary>
    private const string Page = "/MasterPageFront/DataPages/PainelPage.aspx";
    private readonly Site site;
    /// <summary>
    /// The open month from site.OpenMonth(); Add files entries under it unless given another
    /// reference month.
    /// </summary>
    private readonly int month, year;

    public DashboardTests(Site site)
    {
        this.site = site;
        (month, year) = site.OpenMonth();
        // xUnit builds a new instance for each test, so every test starts from an empty table and
        // sees only the rows it adds.
        site.Sql("bradator_cafinpi", "DELETE FROM TB_LANCAMENTO;");
    }

    // Adds an entry of the open month (account Caixa, counterparty 1) and returns its LANC_ID.
    private string Add(string description, DateTime date, string type, string value, bool paid = false, int? refMonth = null)
    {
        // The values are spliced into the SQL as they stand: a description must hold no quote, and
        // value must use a decimal point ("1500.5"). The trailing SELECT makes site.Sql return the
        // new LANC_ID as text, which later tests use in UPDATEs and expected URLs.
        return site.Sql("bradator_cafinpi", "INSERT INTO TB_LANCAMENTO (LANC_DESCRICAO, LANC_DATA, LANC_TIPO, LANC_VALOR, LANC_PAGO, CAT_NOME, CT_ID, COR_ID, "
            + $"forma_pagamento, mesReferencia, anoReferencia) VALUES ('{description}', '{date:yyyy-MM-dd} 00:00:00', '{type}', {value}, {(paid ? 1 : 0)}, "
            + $"'Aluguel', 1, 1, 'Boleto', {refMonth ?? month}, {year}); SELECT last_insert_rowid();");
    }

    /// <summary>
    /// A day of the open month, which can differ from the calendar month that Now uses.
    /// </summary>
    private DateTime Day(int day) => new DateTime(year, month, day);

    // Bills are listed by the calendar month.
    private static DateTime Now(int day) => new DateTime(DateTime.Today.Year, DateTime.Today.Month, day);

    /// <summary>
    /// The id is matched as plain text, so "Label5" would also match an id that starts with it,
    /// such as Label51; that is why the title check passes it in quotes.
    /// </summary>
    private static string Label(string html, string id) => Regex.Match(html, id + "[^>]*>([^<]*)<").Groups[1].Value;

    // Descriptions of the bills Repeater1 shows, in order.
    private static string Bills(string html)
    {
        // The bills are the text between the Label28 and Label38 ids. Substring throws if either
        // id is missing or they come in the other order.
        int start = html.IndexOf("id=\"Label28\""), end = html.IndexOf("id=\"Label38\"");
        return string.Join(",", Regex.Matches(html.Substring(start, end - start), "Companhia de Energia - ([^<]*)<").Select(m => m.Groups[1].Value));
    }

    [Fact]
    public void OpenMonthShowsItsTotalsAndEntries()
    {
        // Totals: receitas 1500.5 + 200 = 1700,50, despesas 350,25, balance 1700.5 − 350.25 =
        // 1350,25.
        Add("Dizimo do mes", Day(1), "Receita", "1500.5", paid: true);
        Add("Oferta especial", Day(2), "Receita", "200", paid: true);
        Add("Conta de luz", Day(3), "Despesa", "350.25", paid: true);
        // Dated in the open month but filed under the next one (month 12 gives 1), so it must stay
        // out of the totals and the grid.
        Add("Outro mes", Day(4), "Receita", "999", paid: true, refMonth: month % 12 + 1);
        var browser = Browser.SignedIn(site);
        Assert.EndsWith(Page, browser.Url);
        // Indexed by month number 1 to 12; slot 0 is unused.
        string[] names = { "", "Janeiro", "Fevereiro", "Março", "Abril", "Maio", "Junho", "Julho", "Agosto", "Setembro", "Outubro", "Novembro", "Dezembro" };
        Assert.Equal($"Valores - Referente ao mês: {names[month]}/{year}", Label(browser.Html, "\"Label5\""));
        // The labels show no thousands separator, unlike Grid1's 1.500,50 below.
        Assert.Equal("1700,50", Label(browser.Html, "Label21"));
        Assert.Equal("350,25", Label(browser.Html, "Label24"));
        Assert.Equal("1350,25", Label(browser.Html, "Label27"));
        var grid1 = browser.Html.Substring(browser.Html.IndexOf("id=\"Grid1\""));
        Assert.Matches("<td>Dizimo do mes</td><td>Aluguel</td><td>01/[^<]*</td><td>1.500,50</td><td>Receita</td>", grid1);
        Assert.Contains("<td>Oferta especial</td>", grid1);
        Assert.Contains("<td>Conta de luz</td>", grid1);
        Assert.DoesNotContain("Outro mes", grid1);
    }

    [Fact]
    public void ApplyMaskShowsTheMonthsValuesWithTheirDecimals()
    {
        Add("Grande oferta", Day(1), "Receita", "1234567.8", paid: true);
        Add("Reforma", Day(2), "Despesa", "1000.25", paid: true);
        var html = Browser.SignedIn(site).Html;
        Assert.Equal("1234567,80", Label(html, "Label21"));
        Assert.Equal("1000,25", Label(html, "Label24"));
        // 1234567.8 − 1000.25 = 1233567.55.
        Assert.Equal("1233567,55", Label(html, "Label27"));
        // Label32 repeats the month's receitas total.
        Assert.Equal("1234567,80", Label(html, "Label32"));
    }

    [Fact]
    public void PagerMovesThroughTheBillsFiveAPage()
    {
        // The bills are inserted from day 7 down to day 1 and are unpaid and in the calendar
        // month. The first page still lists Conta 1 to 5, so the list is ordered by due date, not
        // by insertion.
        for (int day = 7; day >= 1; day--) Add("Conta " + day, Now(day), "Despesa", "10");
        var browser = Browser.SignedIn(site);
        Assert.Equal("Conta 1,Conta 2,Conta 3,Conta 4,Conta 5", Bills(browser.Html));
        // Spans and all whitespace are stripped first, so the expected row is written without
        // spaces.
        Assert.Contains($"<td>Aluguel</td><td>10,00</td><td>{Now(1):dd/MM/yy}</td><td>Caixa</td><td>Boleto</td>", Regex.Replace(browser.Html, "<span[^>]*>|</span>|\\s+", ""));
        // Numbered pager buttons show page + 1, so "2" is the second page. Button1, Button9 and
        // Button2 below are first, last and previous.
        browser.Post(new() { ["__Pager1__Button4"] = "2" });
        Assert.Equal("Conta 6,Conta 7", Bills(browser.Html));
        browser.Post(new() { ["__Pager1__Button1"] = "<<" });
        Assert.Equal("Conta 1,Conta 2,Conta 3,Conta 4,Conta 5", Bills(browser.Html));
        browser.Post(new() { ["__Pager1__Button9"] = ">>" });
        Assert.Equal("Conta 6,Conta 7", Bills(browser.Html));
        browser.Post(new() { ["__Pager1__Button2"] = "<" });
        Assert.Equal("Conta 1,Conta 2,Conta 3,Conta 4,Conta 5", Bills(browser.Html));
    }

    [Fact]
    public void ChoosingAMonthAddsItsBills()
    {
        // The first day of next calendar month. Its two bills fall on days 10 and 11; only the
        // unpaid one is expected once that month is chosen.
        var next = Now(1).AddMonths(1);
        Add("Conta deste mes", Now(1), "Despesa", "10");
        Add("Conta do mes seguinte", next.AddDays(9), "Despesa", "20", refMonth: next.Month);
        Add("Conta paga", next.AddDays(10), "Despesa", "30", paid: true, refMonth: next.Month);
        var browser = Browser.SignedIn(site);
        Assert.Equal("Conta deste mes", Bills(browser.Html));
        // Choosing the month keeps this month's bill and adds the other month's, rather than
        // replacing the list.
        browser.Post(new() { ["CBMes"] = next.Month.ToString() }, "CBMes");
        Assert.Equal("Conta deste mes,Conta do mes seguinte", Bills(browser.Html));
    }

    [Fact]
    public void BillDueTodayRaisesTheAlertUntilPaid()
    {
        // The markup in the description checks that the bill text is HTML-encoded, as asserted
        // below.
        string id = Add("Vence <b>hoje</b>", DateTime.Today, "Despesa", "10");
        var browser = Browser.SignedIn(site);
        Assert.Contains("sweetAlert_SweetAlert1();", browser.Html);
        Assert.Contains("Companhia de Energia - Vence &lt;b&gt;hoje&lt;/b&gt;</span>", browser.Html);
        // Pays the bill straight in the database, then reloads the page.
        site.Sql("bradator_cafinpi", $"UPDATE TB_LANCAMENTO SET LANC_PAGO = 1 WHERE LANC_ID = {id};");
        browser.Get(Page);
        Assert.DoesNotContain("sweetAlert_SweetAlert1();", browser.Html);
        // Only the call goes away; the function itself is still emitted.
        Assert.Contains("function sweetAlert_SweetAlert1()", browser.Html);
    }

    [Fact]
    public void EntryButtonsDuplicateAndOpenTheReceiptByType()
    {
        string receita = Add("Dizimo", Day(1), "Receita", "50", paid: true);
        string despesa = Add("Luz", Day(2), "Despesa", "40", paid: true);
        var browser = Browser.SignedIn(site);
        // Row 0 is Dizimo and row 1 is Luz. GridColumn22 opens the entry form for a copy, and
        // GridColumn21 opens the receipt matching the entry's type. Note the different parameter
        // casing: ParamIDLancamento and ParamIdLancamento.
        browser.Post(new(), "Grid1", "Cmd$GridColumn22$0");
        Assert.Contains($"Navigate('/Finaneiro/LancamentosPage.aspx?ParamLancamento={receita}'", browser.Html);
        browser.Post(new(), "Grid1", "Cmd$GridColumn21$0");
        Assert.Contains($"Navigate('/Relatorios/ReciboEntrada.aspx?ParamIDLancamento={receita}'", browser.Html);
        browser.Post(new(), "Grid1", "Cmd$GridColumn21$1");
        Assert.Contains($"Navigate('/Relatorios/ReciboSaida.aspx?ParamIdLancamento={despesa}'", browser.Html);
    }
}
