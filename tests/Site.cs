/*
 * Provides the shared test fixture and a scripted browser. Site copies the source tree into a
 * temporary folder, runs start.sh with two ports and that folder as web root, and waits until the
 * login page answers. It exposes the base URL and a sqlite3 helper for the copy's databases, and
 * disposing it stops the server and deletes the folder. Browser keeps cookies and stores the final
 * URL and HTML of each response. It rebuilds the last page's form for postbacks, so a Post must
 * follow a Get or another Post.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

// Starts the built program (start.sh: fastcgi-mono-server4 behind nginx) on free ports, over a copy of src/ with fresh databases.
public class Site : IDisposable
{
    public readonly string BaseUrl;
    private readonly Process process;
    private readonly string root;

    public Site()
    {
        // Walks up from the test binaries' folder until it finds start.sh; that folder is taken as
        // the repository root.
        string repo = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(repo, "start.sh"))) repo = Path.GetDirectoryName(repo);
        // A new GUID per fixture gives each test run its own web root, so runs don't share files.
        root = Path.Combine(Path.GetTempPath(), "cafinpi-test-" + Guid.NewGuid().ToString("N"));
        Copy(Path.Combine(repo, "src"), root);
        int port = FreePort(), fcgiPort = FreePort();
        BaseUrl = "http://127.0.0.1:" + port;
        // The script's output is redirected so that it does not mix with the test runner's
        // console.
        var start = new ProcessStartInfo("bash", Path.Combine(repo, "start.sh")) { RedirectStandardOutput = true, RedirectStandardError = true };
        start.Environment["PORT"] = port.ToString();
        start.Environment["FCGI_PORT"] = fcgiPort.ToString();
        start.Environment["WEB_ROOT"] = root;
        process = Process.Start(start);
        // Reading both streams asynchronously keeps their pipe buffers from filling up, which
        // would block the script.
        process.BeginOutputReadLine();
        process.BeginErrorReadLine();
        using var client = new HttpClient();
        // Polls every 500 ms for up to three minutes. Connection errors come out of .Result as an
        // AggregateException and are swallowed, and a non-success status also leads to another
        // try.
        for (var until = DateTime.Now.AddMinutes(3); DateTime.Now < until; Thread.Sleep(500))
        {
            try { if (client.GetAsync(BaseUrl + "/Login.aspx").Result.IsSuccessStatusCode) return; } catch (AggregateException) { }
        }
        throw new TimeoutException("The site did not start.");
    }

    /// <summary>
    /// Recursive copy that skips .db files at every level and skips every folder named obj.
    /// </summary>
    private static void Copy(string from, string to)
    {
        Directory.CreateDirectory(to);
        foreach (string file in Directory.GetFiles(from).Where(f => !f.EndsWith(".db")))
            File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
        foreach (string dir in Directory.GetDirectories(from).Where(d => Path.GetFileName(d) != "obj"))
            Copy(dir, Path.Combine(to, Path.GetFileName(dir)));
    }

    private static int FreePort()
    {
        // Binding to port 0 lets the OS choose an unused port, which is read back and then
        // released for the server to take.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    // Runs SQL on the copy's finance database, as the program stores it.
    public string Sql(string database, string sql)
    {
        // sqlite3 gets the database file as its argument and reads the SQL from standard input.
        // Closing the input tells it the script has ended, so it can exit.
        var run = Process.Start(new ProcessStartInfo("sqlite3", Path.Combine(root, "App_Data", database + ".db")) { RedirectStandardInput = true, RedirectStandardOutput = true });
        run.StandardInput.Write(sql);
        run.StandardInput.Close();
        string output = run.StandardOutput.ReadToEnd();
        run.WaitForExit();
        return output.Trim();
    }

    // The open reference month (TB_MES_REFERENCIA) and its year.
    public (int, int) OpenMonth()
    {
        // Both columns are joined into one line such as "7|2026", which becomes (7, 2026).
        var open = Sql("bradator_cafinpi", "SELECT mesReferencia || '|' || anoReferencia FROM TB_MES_REFERENCIA;").Split('|');
        return (int.Parse(open[0]), int.Parse(open[1]));
    }

    public void Dispose()
    {
        // Kill(true) stops the whole process tree, including the servers the bash script started,
        // not just bash itself.
        process.Kill(true);
        Directory.Delete(root, true);
    }
}

/// <summary>
/// xUnit creates one Site for every test class marked [Collection("site")] and disposes it after
/// the last of those tests.
/// </summary>
[CollectionDefinition("site")]
public class SiteCollection : ICollectionFixture<Site> { }

// A browser's side of a conversation with the site: cookies, GETs with a referrer, and postbacks of the last page's form.
public class Browser
{
    private readonly Site site;
    private readonly HttpClient client;
    public string Url;
    public string Html;

    public Browser(Site site)
    {
        this.site = site;
        // The cookie container keeps the sign-in cookie across requests; the long timeout allows
        // for slow first page compilations.
        client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { Timeout = TimeSpan.FromMinutes(3) };
    }

    public static Browser SignedIn(Site site, string loginPath = "/Login.aspx")
    {
        var browser = new Browser(site);
        // Loads the login page first so that Post has its form and hidden fields to send back.
        browser.Get(loginPath);
        browser.Post(new() { ["Usuario"] = "tesoureiro", ["Senha"] = "cafinpi2026", ["Entrar"] = "Entrar" });
        return browser;
    }

    public string Get(string path, bool referrer = true)
    {
        var request = new HttpRequestMessage(HttpMethod.Get, site.BaseUrl + path);
        if (referrer) request.Headers.Referrer = new Uri(site.BaseUrl + "/");
        return Send(request);
    }

    // Posts the current form back with its hidden fields, its inputs' and choices' current values, and the given ones.
    public string Post(Dictionary<string, string> values, string eventTarget = null, string eventArgument = null)
    {
        var form = new Dictionary<string, string>();
        // Rebuilds the form as a browser would: submit and button inputs are left out, unchecked
        // checkboxes are left out, and a checked checkbox with no value sends "on".
        foreach (Match input in Regex.Matches(Html, "<input[^>]*>"))
        {
            string name = Attribute(input.Value, "name"), type = Attribute(input.Value, "type") ?? "text";
            if (name == null || type == "submit" || type == "button" || (type == "checkbox" && !input.Value.Contains("checked"))) continue;
            form[name] = WebUtility.HtmlDecode(Attribute(input.Value, "value") ?? (type == "checkbox" ? "on" : ""));
        }
        foreach (Match select in Regex.Matches(Html, "<select[^>]*name=\"([^\"]+)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
        {
            // Matches a selected option whether "selected" comes before or after its value. Only
            // one group captures, so joining both gives the value; with no selected option the
            // field is empty.
            Match selected = Regex.Match(select.Groups[2].Value, "<option[^>]*selected[^>]*value=\"([^\"]*)\"|<option[^>]*value=\"([^\"]*)\"[^>]*selected");
            form[select.Groups[1].Value] = WebUtility.HtmlDecode(selected.Success ? selected.Groups[1].Value + selected.Groups[2].Value : "");
        }
        // Sets the fields a script-driven postback sends, naming the control that raised the
        // event.
        if (eventTarget != null) { form["__EVENTTARGET"] = eventTarget; form["__EVENTARGUMENT"] = eventArgument ?? ""; }
        // Given values are applied last, so they override anything taken from the page.
        foreach (var value in values) form[value.Key] = value.Value;
        string action = WebUtility.HtmlDecode(Regex.Match(Html, "<form[^>]*action=\"([^\"]*)\"").Groups[1].Value);
        // The form's action is resolved against the current URL, so relative actions post to the
        // right page.
        var request = new HttpRequestMessage(HttpMethod.Post, new Uri(new Uri(Url), action)) { Content = new FormUrlEncodedContent(form) };
        request.Headers.Referrer = new Uri(Url);
        return Send(request);
    }

    private string Send(HttpRequestMessage request)
    {
        var response = client.SendAsync(request).Result;
        // RequestMessage holds the request after redirects, so Url is the page that actually
        // answered.
        Url = response.RequestMessage.RequestUri.ToString();
        Html = response.Content.ReadAsStringAsync().Result;
        // On failure, the page body becomes the assertion message.
        Assert.True(response.IsSuccessStatusCode, Html);
        return Html;
    }

    private static string Attribute(string tag, string name)
    {
        // Needs whitespace before the attribute name and a double-quoted value; the match ignores
        // case.
        Match m = Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"", RegexOptions.IgnoreCase);
        return m.Success ? m.Groups[1].Value : null;
    }
}
