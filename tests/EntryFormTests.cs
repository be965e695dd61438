/*
 * Checks the instalment form. Generate signs in, opens the form for Receita and posts its fields
 * with the Gerar button; Rows reads the written TB_LANCAMENTO rows back by description. The
 * expected strings show site.Sql joining columns with '|' and rows with newlines. The table is not
 * emptied here, so each test uses a description of its own and counts only rows that carry it.
 */
using System.Collections.Generic;
using Xunit;

[Collection("site")]
public class EntryFormTests
{
    private const string Form = "/PROJETO/_DataPages/LanContasPagRecPage.aspx";
    private readonly Site site;

    public EntryFormTests(Site site)
    {
        this.site = site;
    }

    // Opens the form signed in, fills it and clicks Gerar (years away from the open month the other pages show).
    private Browser Generate(string descricao, string primeiroVencimento, string parcelas)
    {
        var browser = Browser.SignedIn(site);
        browser.Get(Form + "?ParamTipo=Receita");
        // "1.250,50" is Brazilian format and is stored as 1250.5. The expected rows show
        // CBCorrentista as COR_ID 3, ComboBox4 as CAT_ID 6 and ComboBox3 as CT_ID 2.
        browser.Post(new()
        {
            ["RadTextBox1"] = descricao, ["DatePicker1"] = primeiroVencimento, ["ComboBox5"] = "1", ["ComboBox4"] = "6",
            ["ComboBox3"] = "2", ["RadTextBox2"] = parcelas, ["RadTextBox3"] = "1.250,50", ["CBCorrentista"] = "3", ["Button24"] = "Gerar"
        });
        return browser;
    }

    private string Rows(string descricao, string columns)
    {
        // The description is spliced into the SQL, and ordering by LANC_DATA returns the
        // instalments by due date.
        return site.Sql("bradator_cafinpi", "SELECT " + columns + " FROM TB_LANCAMENTO WHERE LANC_DESCRICAO = '" + descricao + "' ORDER BY LANC_DATA;");
    }

    [Fact]
    public void GerarWritesTheInstalmentsAndShowsTheSuccessAlert()
    {
        // First due date 10/03/2031 (dd/MM) with 3 instalments gives 10 March, April and May 2031.
        // Each one carries the full 1250.5, is unpaid, and takes its reference month from its own
        // due date.
        var browser = Generate("Aluguel do salão", "10/03/2031", "3");
        Assert.Contains("sweetAlert_SweetAlert1();", browser.Html);
        Assert.Contains("alert(\"Parcelas geradas com sucesso!\")", browser.Html);
        Assert.Equal(
            "2031-03-10 00:00:00|Receita|1250.5|0|3|6|Aluguel|2|1|1|0|3|2031\n" +
            "2031-04-10 00:00:00|Receita|1250.5|0|3|6|Aluguel|2|1|1|0|4|2031\n" +
            "2031-05-10 00:00:00|Receita|1250.5|0|3|6|Aluguel|2|1|1|0|5|2031",
            Rows("Aluguel do salão", "LANC_DATA, LANC_TIPO, LANC_VALOR, LANC_PAGO, COR_ID, CAT_ID, CAT_NOME, CT_ID, CC_ID, GC_ID, tipo_ofertante, mesReferencia, anoReferencia"));
        // COUNT of a column counts only non-null values, so this checks that all three rows got an
        // inclusion timestamp.
        Assert.Equal("3", Rows("Aluguel do salão", "COUNT(LANC_DATA_HORA_INCLUSAO)"));
    }

    [Fact]
    public void InstalmentsStepMonthlyAcrossTheYearEnd()
    {
        // November plus three months rolls over to January 2031, and anoReferencia follows the
        // year of each date.
        Generate("Oferta fim de ano", "15/11/2030", "3");
        Assert.Equal("2030-11-15|11|2030\n2030-12-15|12|2030\n2031-01-15|1|2031",
            Rows("Oferta fim de ano", "date(LANC_DATA), mesReferencia, anoReferencia"));
    }

    [Fact]
    public void AQuantityThatIsNotANumberIsRefusedAndWritesNothing()
    {
        // A quantity of "abc" must bring up the warning only: no success alert and no rows.
        var browser = Generate("Quantidade errada", "15/11/2026", "abc");
        Assert.Contains("alert('Informe a quantidade de parcelas", browser.Html);
        Assert.DoesNotContain("sweetAlert_SweetAlert1();", browser.Html);
        Assert.Equal("0", Rows("Quantidade errada", "COUNT(*)"));
    }

    [Fact]
    public void TheMemberCheckBoxSwitchesTheCaptionAndTheCombo()
    {
        var browser = Browser.SignedIn(site);
        browser.Get(Form);
        // By default the caption names a provider or visitor, CBCorrentista is shown and ComboBox7
        // is hidden; checking RadCheckBox2 swaps all three.
        Assert.Contains("<span id=\"Label36\">Prestador de Serviço / Visitante</span>", browser.Html);
        Assert.Matches("id=\"CBCorrentista\"[^>]*display:block", browser.Html);
        Assert.Matches("id=\"ComboBox7\"[^>]*display:none", browser.Html);
        browser.Post(new() { ["RadCheckBox2"] = "on" });
        Assert.Contains("<span id=\"Label36\">Membro</span>", browser.Html);
        Assert.Matches("id=\"CBCorrentista\"[^>]*display:none", browser.Html);
        Assert.Matches("id=\"ComboBox7\"[^>]*display:block", browser.Html);
    }
}
