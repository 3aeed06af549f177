using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FENNEZA.Tests
{
    /// <summary>
    /// A user's browser against the site that test.sh starts: keeps cookies, follows redirects,
    /// and posts the current page's form with its hidden fields (__VIEWSTATE, __EVENTVALIDATION ...).
    /// </summary>
    public class Browser
    {
        public const string Site = "http://127.0.0.1:8080";
        /// <summary>
        /// Each Browser has its own cookie jar and therefore its own session. The handler follows
        /// redirects, so Url ends up as the final page.
        /// </summary>
        private readonly HttpClient client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });
        public string Html = "";
        public string Url = "";

        /// <summary>A short unique tag for the names a test creates.</summary>
        public static string Uid() { return Guid.NewGuid().ToString("N").Substring(0, 8); }

        /// <summary>Form fields from pairs: F("txtName", "a", "txtUnit", "b").</summary>
        public static Dictionary<string, string> F(params string[] kv)
        {
            var d = new Dictionary<string, string>();
            // Later pairs overwrite earlier ones with the same name. An odd number of arguments
            // throws on the last key.
            for (int i = 0; i < kv.Length; i += 2) d[kv[i]] = kv[i + 1];
            return d;
        }

        public static Browser SignIn(string name = "admin", string pwd = "admin")
        {
            Browser b = new Browser();
            b.Get("/Login.aspx");
            // An image button is submitted as name.x and name.y click coordinates; the server
            // needs both to raise the click.
            b.Post(new Dictionary<string, string> { { "txtUsername", name }, { "txtPass", pwd }, { "btnLogin.x", "5" }, { "btnLogin.y", "5" } });
            return b;
        }

        public string Get(string path)
        {
            return Read(client.GetAsync(Site + path).Result);
        }

        /// <summary>Posts the form of the page last read. Field names may be short ("txtName" for "ctl00$ContentPlaceHolder1$txtName").</summary>
        public string Post(Dictionary<string, string> fields, string fileField = null, string fileName = null, byte[] file = null)
        {
            var form = new Dictionary<string, string>();
            // Only hidden inputs with double-quoted attributes are collected. Their values are
            // HTML-decoded because attribute text is encoded in the page.
            foreach (Match m in Regex.Matches(Html, "<input[^>]*type=\"hidden\"[^>]*>"))
            {
                form[Attr(m.Value, "name")] = WebUtility.HtmlDecode(Attr(m.Value, "value"));
            }
            foreach (var f in fields)
            {
                // Given fields override hidden ones of the same full name.
                form[FullName(f.Key)] = f.Value;
            }
            // The form is always sent as multipart, with or without a file.
            var content = new MultipartFormDataContent();
            foreach (var f in form)
            {
                content.Add(new StringContent(f.Value), f.Key);
            }
            if (fileField != null)
            {
                content.Add(new ByteArrayContent(file), FullName(fileField), fileName);
            }
            // The action is resolved against the current Url, so a relative action works and an
            // empty one posts back to the same page.
            string action = WebUtility.HtmlDecode(Attr(Regex.Match(Html, "<form[^>]*>").Value, "action"));
            return Read(client.PostAsync(new Uri(new Uri(Url), action), content).Result);
        }

        /// <summary>Clicks a button: posts the form with the button's name.</summary>
        public string Click(string button, Dictionary<string, string> fields = null)
        {
            fields = fields == null ? new Dictionary<string, string>() : new Dictionary<string, string>(fields);
            // The server only needs the button's name to be present; the value is arbitrary.
            fields[button] = "x";
            return Post(fields);
        }

        /// <summary>Raises a postback event, as a LinkButton or an AutoPostBack control does.</summary>
        public string PostBack(string target, Dictionary<string, string> fields = null)
        {
            fields = fields == null ? new Dictionary<string, string>() : new Dictionary<string, string>(fields);
            // A name that already contains '$' is taken as a full name.
            fields["__EVENTTARGET"] = target.Contains("$") ? target : FullName(target);
            fields["__EVENTARGUMENT"] = "";
            return Post(fields);
        }

        /// <summary>The full name of the page's control whose name is, or ends with, the short one.</summary>
        public string FullName(string name)
        {
            // Framework fields such as __VIEWSTATE are never renamed.
            if (name.StartsWith("__")) return name;
            // "btnLogin.x" is looked up as "btnLogin" and the ".x" is added back to the full name.
            string suffix = name.EndsWith(".x") || name.EndsWith(".y") ? name.Substring(name.Length - 2) : "";
            string bare = name.Substring(0, name.Length - suffix.Length);
            // This matches a name equal to the short one or ending in "$" plus it, and the first
            // match on the page wins. With no match the name is posted as given.
            Match m = Regex.Match(Html, "name=\"([^\"]*\\$)?" + Regex.Escape(bare) + "\"");
            return m.Success ? m.Groups[1].Value + bare + suffix : name;
        }

        private string Read(HttpResponseMessage response)
        {
            // The request URI is the one after any redirects, not the one asked for.
            Url = response.RequestMessage.RequestUri.ToString();
            Html = response.Content.ReadAsStringAsync().Result;
            return Html;
        }

        private static string Attr(string tag, string name)
        {
            // Returns "" when the attribute is missing or not double-quoted.
            return Regex.Match(tag, "\\s" + name + "=\"([^\"]*)\"").Groups[1].Value;
        }
    }
}
