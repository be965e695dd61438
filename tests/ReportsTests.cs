/*
 * Tests the reports menu against the shared Site fixture. Each test starts its own Browser, so no
 * sign-in carries over from another test. The tests post the weekly member-entry button and check
 * the NavigatePopup script the page writes back, or check where a visit lands by reading
 * Browser.Url after redirects.
 */
using System.Collections.Generic;
using Xunit;

[Collection("site")]
public class ReportsTests
{
    private readonly Site site;

    public ReportsTests(Site site)
    {
        this.site = site;
    }

    [Fact]
    public void ReportsMenuOpensTheWeeklyReportWithTheChurchsValues()
    {
        var browser = Browser.SignedIn(site);
        browser.Get("/Relatorios/paginarelatoriosPage.aspx");
        // Browser.Post leaves submit inputs out of the form it rebuilds, so the button's name and
        // caption are given here to mark it as the clicked button.
        browser.Post(new() { ["Button34"] = "Entrada de membros semanal" });
        Assert.Contains("NavigatePopup('/Relatorios/EntradaMembroSemanal.aspx?Paramigreja=Igreja%20Evang%C3%A9lica%20Central%20%26%20Miss%C3%B5es"
            + "&ParamCNPJ=12.345.678%2F0001-90&ParamJurisdicao=Regi%C3%A3o%20Norte%2FCentro');", browser.Html);
    }

    [Fact]
    public void ReportsMenuOpenedWithoutReferrerGoesToTheStartPage()
    {
        var browser = Browser.SignedIn(site);
        // Without a Referer header, the menu page redirects to the start panel instead of showing
        // the menu.
        browser.Get("/Relatorios/paginarelatoriosPage.aspx", referrer: false);
        Assert.EndsWith("/MasterPageFront/DataPages/PainelPage.aspx", browser.Url);
    }

    [Fact]
    public void AppReportsPageRequiresSignInThenOpensTheReport()
    {
        var browser = new Browser(site);
        browser.Get("/web/projeto/App_Financeiro/RelatoriosAppFinan.aspx");
        Assert.Contains("/Login.aspx?ReturnUrl=", browser.Url);
        browser.Post(new() { ["Usuario"] = "tesoureiro", ["Senha"] = "cafinpi2026", ["Entrar"] = "Entrar" });
        Assert.EndsWith("/web/projeto/App_Financeiro/RelatoriosAppFinan.aspx", browser.Url);
        browser.Post(new() { ["Button34"] = "Entrada de membros semanal" });
        // Reached through the app page, the same button gives empty church and CNPJ parameters and
        // no jurisdiction parameter.
        Assert.Contains("NavigatePopup('/Relatorios/EntradaMembroSemanal.aspx?Paramigreja=&ParamCNPJ=');", browser.Html);
    }

    [Fact]
    public void SignInRefusesAWrongPassword()
    {
        var browser = new Browser(site);
        browser.Get("/Login.aspx");
        browser.Post(new() { ["Usuario"] = "tesoureiro", ["Senha"] = "errada", ["Entrar"] = "Entrar" });
        Assert.Contains("Usuário ou senha inválidos.", browser.Html);
        Assert.Contains("/Login.aspx", browser.Url);
    }

    [Fact]
    public void SignInGoesBackOnlyToAnAddressOfThisSite()
    {
        // The ReturnUrl points to another host, so after signing in the browser lands on the panel
        // page instead.
        var browser = Browser.SignedIn(site, "/Login.aspx?ReturnUrl=http%3a%2f%2fexample.invalid%2f");
        Assert.EndsWith("/MasterPageFront/DataPages/PainelPage.aspx", browser.Url);
    }
}
