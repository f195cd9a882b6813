// Stands in for the WebView2 renderer (Microsoft.Web.WebView2.Core and Microsoft.Web.WebView2.WinForms):
// only the types and members that TemplatePrinter uses. Pages are loaded and printed by Debian's
// headless Chromium (/usr/bin/chromium); a script injected into each page gives it chrome.webview.
using Microsoft.Web.WebView2.Core;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Json;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Microsoft.Web.WebView2.Core
{
    public enum CoreWebView2HostResourceAccessKind
    {
        Deny,
        Allow,
        DenyCors
    }

    /// <summary>
    /// Options for the environment; AdditionalBrowserArguments and Language are passed to Chromium,
    /// the others are kept only.
    /// </summary>
    public class CoreWebView2EnvironmentOptions
    {
        public string AdditionalBrowserArguments { get; set; }
        public string Language { get; set; }
        public string TargetCompatibleBrowserVersion { get; set; }
        public bool AllowSingleSignOnUsingOSPrimaryAccount { get; set; }
        public List<object> CustomSchemeRegistrations { get; set; }
    }

    /// <summary>
    /// Print settings. HeaderTitle becomes the page title that Chromium prints in the header;
    /// FooterUri is kept only (Chromium's footer shows the page's own address).
    /// </summary>
    public class CoreWebView2PrintSettings
    {
        public string FooterUri { get; set; }
        public string HeaderTitle { get; set; }
        public bool ShouldPrintHeaderAndFooter { get; set; } = true;
    }

    /// <summary>
    /// Runs Chromium. Each run gets a fresh folder under the user data folder, holding the page
    /// copy and an empty profile, and deleted when Chromium exits.
    /// </summary>
    public class CoreWebView2Environment
    {
        private const string CHROMIUM = "/usr/bin/chromium";
        private const string FLAGS = "--headless --no-sandbox --disable-gpu --disable-quic --no-first-run --disable-background-networking --disable-component-update --disable-sync --virtual-time-budget=10000";

        private string userDataFolder;
        private CoreWebView2EnvironmentOptions options;

        /// <summary>
        /// browserExecutableFolder is ignored: Chromium is always /usr/bin/chromium. Without a user
        /// data folder the temp folder is used.
        /// </summary>
        public static Task<CoreWebView2Environment> CreateAsync(string browserExecutableFolder = null, string userDataFolder = null, CoreWebView2EnvironmentOptions options = null)
        {
            return Task.FromResult(new CoreWebView2Environment
            {
                userDataFolder = CoreWebView2.LocalPath(userDataFolder ?? Path.GetTempPath()),
                options = options ?? new CoreWebView2EnvironmentOptions()
            });
        }

        public CoreWebView2PrintSettings CreatePrintSettings()
        {
            return new CoreWebView2PrintSettings();
        }

        /// <summary>
        /// Writes html as fileName in a fresh folder, loads it in Chromium with the given arguments
        /// and returns what Chromium wrote to its standard output.
        /// </summary>
        internal Task<string> RunAsync(string html, string fileName, string arguments)
        {
            return Task.Run(() =>
            {
                string run = Path.Combine(userDataFolder, "chromium-" + Guid.NewGuid().ToString("N"));
                string profile = Path.Combine(run, "profile");
                Directory.CreateDirectory(profile);
                try
                {
                    string page = Path.Combine(run, fileName);
                    File.WriteAllText(page, html);

                    string args = FLAGS + " --user-data-dir=\"" + profile + "\" " + arguments;
                    if (!string.IsNullOrEmpty(options.Language))
                    {
                        args += " --lang=" + options.Language;
                    }
                    if (!string.IsNullOrEmpty(options.AdditionalBrowserArguments))
                    {
                        args += " " + options.AdditionalBrowserArguments;
                    }
                    args += " \"" + new Uri(page).AbsoluteUri + "\"";

                    var info = new ProcessStartInfo(CHROMIUM, args)
                    {
                        UseShellExecute = false,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true
                    };
                    using (Process chromium = Process.Start(info))
                    {
                        // Chromium's log goes to standard error; it is read only so the pipe never fills.
                        Task<string> log = chromium.StandardError.ReadToEndAsync();
                        string output = chromium.StandardOutput.ReadToEnd();
                        chromium.WaitForExit();
                        return output;
                    }
                }
                finally
                {
                    Directory.Delete(run, true);
                }
            });
        }
    }

    /// <summary>
    /// The message a page passed to chrome.webview.postMessage, held as JSON.
    /// </summary>
    public class CoreWebView2WebMessageReceivedEventArgs : EventArgs
    {
        private string json;

        internal CoreWebView2WebMessageReceivedEventArgs(string json)
        {
            this.json = json;
        }

        /// <summary>
        /// The message when the page posted a string; throws ArgumentException otherwise.
        /// </summary>
        public string TryGetWebMessageAsString()
        {
            using (JsonDocument doc = JsonDocument.Parse(json))
            {
                if (doc.RootElement.ValueKind != JsonValueKind.String)
                {
                    throw new ArgumentException("The web message is not a string.");
                }
                return doc.RootElement.GetString();
            }
        }
    }

    /// <summary>
    /// Keeps the folder mappings and host objects; Navigate loads a mapped page in Chromium and
    /// raises WebMessageReceived for each message the page posted.
    /// </summary>
    public class CoreWebView2
    {
        private const string MESSAGES_ATTRIBUTE = "data-webview2-messages";

        private CoreWebView2Environment environment;
        private Dictionary<string, string> folders = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private Dictionary<string, object> hostObjects = new Dictionary<string, object>();

        // The page last navigated to: its text, file name and the folder it came from.
        private string source;
        private string fileName;
        private string baseFolder;

        public event EventHandler<CoreWebView2WebMessageReceivedEventArgs> WebMessageReceived;

        internal CoreWebView2(CoreWebView2Environment environment)
        {
            this.environment = environment;
        }

        /// <summary>
        /// Backslashes become the platform's separator, so Windows-style paths work on Linux.
        /// </summary>
        internal static string LocalPath(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        public void SetVirtualHostNameToFolderMapping(string hostName, string folderPath, CoreWebView2HostResourceAccessKind accessKind)
        {
            folders[hostName] = LocalPath(folderPath);
        }

        /// <summary>
        /// The object is given to pages as chrome.webview.hostObjects[name] (a promise of it) and
        /// hostObjects.sync[name], serialised as JSON.
        /// </summary>
        public void AddHostObjectToScript(string name, object rawObject)
        {
            hostObjects[name] = rawObject;
        }

        /// <summary>
        /// Reads https://host/file from the folder mapped to host; the page is loaded in Chromium
        /// after this returns and its messages are raised on the caller's synchronization context.
        /// </summary>
        public void Navigate(string uri)
        {
            var url = new Uri(uri);
            string path = Path.Combine(folders[url.Host], LocalPath(Uri.UnescapeDataString(url.AbsolutePath).TrimStart('/')));

            source = File.ReadAllText(path);
            fileName = Path.GetFileName(path);
            baseFolder = Path.GetDirectoryName(Path.GetFullPath(path));

            RaiseMessages(environment.RunAsync(Page(null), fileName, "--dump-dom"));
        }

        /// <summary>
        /// Prints the page last navigated to, run again with the same host objects, and completes
        /// when Chromium has written the PDF; true when the file exists.
        /// </summary>
        public async Task<bool> PrintToPdfAsync(string resultFilePath, CoreWebView2PrintSettings printSettings)
        {
            string pdf = Path.GetFullPath(LocalPath(resultFilePath));
            if (File.Exists(pdf))
            {
                File.Delete(pdf);
            }

            string args = "--print-to-pdf=\"" + pdf + "\"";
            string title = null;
            if (printSettings.ShouldPrintHeaderAndFooter)
            {
                title = printSettings.HeaderTitle;
            }
            else
            {
                args += " --no-pdf-header-footer";
            }

            await environment.RunAsync(Page(title), fileName, args);
            return File.Exists(pdf);
        }

        /// <summary>
        /// Continues on the synchronization context Navigate was called on (the UI thread in a
        /// form), so handlers run there as they do with WebView2.
        /// </summary>
        private async void RaiseMessages(Task<string> dom)
        {
            string html = await dom;

            // postMessage keeps a JSON array of the messages' JSON in an attribute of <html>.
            Match match = Regex.Match(html, MESSAGES_ATTRIBUTE + "=\"([^\"]*)\"");
            if (!match.Success)
            {
                return;
            }
            List<string> messages = JsonSerializer.Deserialize<List<string>>(WebUtility.HtmlDecode(match.Groups[1].Value));
            foreach (string message in messages)
            {
                WebMessageReceived?.Invoke(this, new CoreWebView2WebMessageReceivedEventArgs(message));
            }
        }

        /// <summary>
        /// The page text with a base address of its folder and the chrome.webview script put at
        /// the start of its head; a title, when given, replaces the page's own. An image whose
        /// address is on a mapped host name is read from that host's folder.
        /// </summary>
        private string Page(string title)
        {
            var folderUrls = folders.ToDictionary(f => f.Key.ToLowerInvariant(), f => new Uri(Path.GetFullPath(f.Value) + Path.DirectorySeparatorChar).AbsoluteUri);
            // The default encoder escapes <, > and &, so the JSON is safe inside a script element.
            string script =
                "(function () {\n" +
                "  var objects = " + JsonSerializer.Serialize(hostObjects) + ";\n" +
                "  var messages = [];\n" +
                "  window.chrome = window.chrome || {};\n" +
                "  window.chrome.webview = {\n" +
                "    hostObjects: { sync: {} },\n" +
                "    postMessage: function (message) {\n" +
                "      messages.push(JSON.stringify(message));\n" +
                "      document.documentElement.setAttribute('" + MESSAGES_ATTRIBUTE + "', JSON.stringify(messages));\n" +
                "    }\n" +
                "  };\n" +
                "  Object.keys(objects).forEach(function (name) {\n" +
                "    window.chrome.webview.hostObjects.sync[name] = objects[name];\n" +
                "    window.chrome.webview.hostObjects[name] = Promise.resolve(objects[name]);\n" +
                "  });\n" +
                "  var folders = " + JsonSerializer.Serialize(folderUrls) + ";\n" +
                "  var src = Object.getOwnPropertyDescriptor(HTMLImageElement.prototype, 'src');\n" +
                "  Object.defineProperty(HTMLImageElement.prototype, 'src', { get: src.get, set: function (v) {\n" +
                "    var url = new URL(v, document.baseURI);\n" +
                "    src.set.call(this, folders[url.hostname] ? folders[url.hostname] + url.pathname.slice(1) : v);\n" +
                "  } });\n";
            if (!string.IsNullOrEmpty(title))
            {
                script += "  document.addEventListener('DOMContentLoaded', function () { document.title = " + JsonSerializer.Serialize(title) + "; });\n";
            }
            script += "})();";

            string inject = "<base href=\"" + new Uri(baseFolder + Path.DirectorySeparatorChar).AbsoluteUri + "\"><script>" + script + "</script>";

            Match head = Regex.Match(source, "<head(\\s[^>]*)?>", RegexOptions.IgnoreCase);
            if (head.Success)
            {
                return source.Insert(head.Index + head.Length, inject);
            }
            return inject + source;
        }
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    /// <summary>
    /// The WinForms control; it shows nothing itself, it only holds the CoreWebView2.
    /// </summary>
    public class WebView2 : Control
    {
        public CoreWebView2 CoreWebView2 { get; private set; }

        /// <summary>
        /// Creates the CoreWebView2 on the first call, in the given environment or a default one.
        /// </summary>
        public async Task EnsureCoreWebView2Async(CoreWebView2Environment environment = null)
        {
            if (CoreWebView2 == null)
            {
                CoreWebView2 = new CoreWebView2(environment ?? await CoreWebView2Environment.CreateAsync());
            }
        }
    }
}
