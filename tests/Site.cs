using System.Diagnostics;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

// The tests share one database, and the dashboard's figures are read before and after a change.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the running site as a browser does: keeps the session cookie, reads the form of the page
/// it is on and posts it back with a user's changes.
/// </summary>
public class Site
{
    readonly HttpClient client = new(new HttpClientHandler { CookieContainer = new CookieContainer() })
    {
        BaseAddress = new Uri(Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8080/")
    };

    public string Page = "", Html = "";

    /// <summary>Ids past Int16's range, as a database in use for years holds them.</summary>
    static Site()
    {
        using var mariadb = Process.Start("mariadb", "-h 127.0.0.1 -P 3307 -u enterprise -penterprise enterprise -e \"" +
            string.Join(";", new[] { "utilitybill", "finance", "employee", "salarypayment" }.Select(t => $"ALTER TABLE {t} AUTO_INCREMENT = 32768")) + "\"");
        mariadb.WaitForExit();
        if (mariadb.ExitCode != 0) throw new InvalidOperationException("mariadb");
    }

    public static async Task<Site> SignIn(string user = "manager", string password = "manager123")
    {
        var site = new Site();
        await site.Get("login.aspx");
        await site.Post(("txtusername", user), ("txtpassword", password), ("btnlogin", "Sign in"));
        return site;
    }

    public async Task<string> Get(string page) => Read(await client.GetAsync(page));

    /// <summary>Submits the page's form with the given fields changed (a button's name clicks it).</summary>
    public async Task<string> Post(params (string Name, string Value)[] changes)
    {
        var form = Fields();
        foreach (var (name, value) in changes) form[name] = value;
        return Read(await client.PostAsync(Page, new FormUrlEncodedContent(form)));
    }

    /// <summary>Picks a value in an AutoPostBack list, as its onchange script does.</summary>
    public Task<string> Choose(string list, string value) =>
        Post((list, value), ("__EVENTTARGET", list), ("__EVENTARGUMENT", ""));

    public Task<string> Submit(params (string Name, string Value)[] changes) =>
        Post(changes.Append(("btnsubmit", "x")).ToArray());

    string Read(HttpResponseMessage response)
    {
        Page = response.RequestMessage!.RequestUri!.AbsolutePath.TrimStart('/');
        Html = response.Content.ReadAsStringAsync().Result;
        return Html;
    }

    public Dictionary<string, string> Fields()
    {
        var form = new Dictionary<string, string>();
        foreach (Match input in Regex.Matches(Html, "<input [^>]*>"))
            if (Attr(input.Value, "name") is { } name && Attr(input.Value, "type") != "submit")
                form[name] = Attr(input.Value, "value") ?? "";
        foreach (Match text in Regex.Matches(Html, "<textarea [^>]*name=\"([^\"]+)\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline))
            form[text.Groups[1].Value] = WebUtility.HtmlDecode(text.Groups[2].Value);
        foreach (Match select in Regex.Matches(Html, "<select [^>]*name=\"([^\"]+)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
        {
            var options = Options(select.Groups[1].Value);
            var chosen = Regex.Match(select.Groups[2].Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
            form[select.Groups[1].Value] = chosen.Success ? chosen.Groups[1].Value : options.FirstOrDefault().Value ?? "";
        }
        return form;
    }

    /// <summary>The value and text of each option of a list.</summary>
    public List<(string Value, string Text)> Options(string list)
    {
        var select = Regex.Match(Html, $"<select [^>]*name=\"{list}\"[^>]*>(.*?)</select>", RegexOptions.Singleline);
        return Regex.Matches(select.Groups[1].Value, "<option [^>]*value=\"([^\"]*)\">([^<]*)</option>")
            .Select(o => (o.Groups[1].Value, WebUtility.HtmlDecode(o.Groups[2].Value))).ToList();
    }

    public string Field(string name) => Fields()[name];

    /// <summary>The text of a server element such as a dashboard figure.</summary>
    public string Element(string id) =>
        WebUtility.HtmlDecode(Regex.Match(Html, $"id=\"{id}\"[^>]*>([^<]*)<").Groups[1].Value);

    /// <summary>The table rows of the page as text, cells separated by " | ".</summary>
    public List<string> Rows() => Regex.Matches(Html, "<tr>(.*?)</tr>", RegexOptions.Singleline)
        .Select(r => string.Join(" | ", Regex.Matches(r.Groups[1].Value, "<td>(.*?)</td>", RegexOptions.Singleline)
            .Select(c => WebUtility.HtmlDecode(Regex.Replace(c.Groups[1].Value, "<[^>]+>", "")))))
        .Where(r => r != "").ToList();

    public async Task<List<string>> Rows(string page, string containing)
    {
        await Get(page);
        return Rows().Where(r => r.Contains(containing)).ToList();
    }

    static string? Attr(string tag, string name)
    {
        var m = Regex.Match(tag, $" {name}=\"([^\"]*)\"");
        return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
    }

    /// <summary>A number that no earlier run has used, so tests find their own rows.</summary>
    public static long Unique() => Random.Shared.NextInt64(100_000, 90_000_000);
}
