/*
 * Drives NkCoreClass through the calls its caller makes: solving single, multi and batch problems,
 * resource text and culture-aware formatting, zipping folders, downloading over HTTP and logging,
 * and the licence request dialog. Each test gets a rebuilt World and a new NkCoreClass. Tests that
 * change shared state, the thread's UI culture or Utils.LogFile, restore it or point it at a fresh
 * file.
 */
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using com.torroria.domain;
using com.torroria.InteropForms;
using Xunit;

namespace TorroRia.Tests
{
    /// <summary>
    /// NkCoreClass as the program's caller uses it.
    /// </summary>
    public class InteropTests
    {
        readonly NkCoreClass nk;

        public InteropTests()
        {
            World.Build();
            nk = new NkCoreClass();
        }

        static string TempDir()
        {
            var dir = Path.Combine(Path.GetTempPath(), "torroria-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void OptimisesThroughTheCoreClass()
        {
            var path = Path.Combine(TempDir(), "Base.prc");
            World.Prices.save(path);
            // The price list goes through a file and comes back through the facade, not straight
            // from World.
            var precos = nk.LoadPrecosLista(path);
            var problema = World.Grower();
            // With no Precos on the problem, only the explicit list passed to Solve prices it. The
            // call without one then reports missing prices.
            problema.Precos = null;

            Assert.Equal(StatusValue.OPTIMAL, nk.Solve(problema, false, precos).Status.Value);
            Assert.Equal(StatusValue.INFEASIBLE_OFFERS_PRICE_MISSING, nk.Solve(problema).Status.Value);
            var hard = World.Grower("H");
            // A protein minimum of 50 cannot be met. Relaxing still reports INFEASIBLE, but it
            // puts a positive Relax on the row "pH_N1_lb", which is "p", the problem id H, then
            // "_N", the nutrient id and "_lb".
            hard.GetRestricao("1").Min = 50;
            var relaxed = nk.Solve(hard, true);
            Assert.Equal(StatusValue.INFEASIBLE, relaxed.Status.Value);
            Assert.True(relaxed.Sensibilidades.Single(s => s.Name == "pH_N1_lb").Relax > 0);

            var multi = new ProblemaMulti { Id = "M", Precos = World.Prices };
            multi.AddProblema(World.Grower("A"));
            multi.AddProblema(World.Grower("B"));
            // SolveMulti returns one solution per added problem.
            Assert.Equal(2, nk.SolveMulti(multi).GetSolucoes().Length);
            var batch = new BatchProblemas();
            batch.AddProblema(World.Grower("C"));
            // The batch's incorporations add up to the single problem's 1000 kg.
            Assert.Equal(1000, nk.SolveBatch(batch).Incorporacoes.Sum(i => i.Quantidade), 6);
            Assert.Equal(7, nk.ExpressionTest("N1 * 3 + N2 * 4"));
        }

        [Fact]
        public void TextAndFormats()
        {
            Assert.Equal("Open", nk.TXT("_abrir"));
            // Asking for pt-PT returns the same text as the default.
            Assert.Equal("Open", nk.TXT("_abrir", "pt-PT"));
            Assert.Null(nk.TXT("_nope"));
            var status = new Status(StatusValue.INFEASIBLE_MIN_WITHOUT_PRICE);
            // The extra argument fills the message's placeholder with the material's name. OPTIMAL
            // comes back as its plain enum name.
            Assert.Equal("The raw material \"Corn\" has a minimum but no price.", nk.TXTEnum(status, "Value", "Status", "Corn"));
            Assert.Equal("OPTIMAL", nk.TXTEnum(new Status(StatusValue.OPTIMAL), "Value", "Status"));

            var culture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                nk.SetCulture("pt-PT");
                // GetCulture returns only the two-letter language.
                Assert.Equal("pt", nk.GetCulture());
                Assert.Equal("janeiro", nk.GetMonthName(1).ToLowerInvariant());
                nk.SetCulture("en-US");
                Assert.Equal("in 2 days", nk.DateHumanize(DateTime.Now.AddDays(2)));
                Assert.Equal("3 hours ago", nk.DateHumanize(DateTime.Now.AddHours(-3)));
                // 70 seconds in the past reads as one minute, and the current time reads as "now".
                Assert.Equal("one minute ago", nk.DateHumanize(DateTime.Now.AddSeconds(-70)));
                Assert.Equal("now", nk.DateHumanize(DateTime.Now));
            }
            finally { Thread.CurrentThread.CurrentUICulture = culture; }
            Assert.StartsWith("portugu", nk.GetLanguageNativeName("pt"));
            // An unknown culture name is returned as given.
            Assert.Equal("xx-nope", nk.GetLanguageDisplayName("xx-nope"));

            Assert.Equal("1,234.50", nk.Format(1234.5, 2));
            // FormatCustom takes the decimal separator and then the group separator, so 1234.5
            // becomes 1.234,50.
            Assert.Equal("1.234,50", nk.FormatCustom(1234.5, 2, ",", "."));
            Assert.Equal("0.1", nk.FormatInvariant(0.1));
            var date = new DateTime(2026, 3, 1, 10, 20, 30, DateTimeKind.Local);
            // An ISO round trip returns the same local time to the second.
            Assert.Equal(date, nk.DateParseISO(nk.DateSerializeISO(date)));
            // Parts compare numerically, so 1.10 comes after 1.9, and "1.2" sorts before the
            // otherwise equal, longer "1.2.0".
            Assert.True(nk.Version_CompareTo("1.2", "1.2.0") < 0);
            Assert.True(nk.Version_CompareTo("1.10", "1.9") > 0);
            Assert.True(nk.Regex_IsMatch("A.10", @"^A\.\d+$"));
            Assert.Equal("A-10", nk.Regex_Replace("A.10", @"\.", "-"));
            Assert.Equal("a_b", nk.ReplaceInvalidFileNameChars("a/b", "_"));
            // The match ignores both case and accents, so "Café" contains "CAFE".
            Assert.True(nk.InStrInvariant("Milho Café", "CAFE"));
            Assert.True(nk.StringCompareNatural("A.9", "A.10") < 0);
            Assert.True(nk.IsNaN(nk.NaN));
        }

        [Fact]
        public void ZipsAndExtractsFolders()
        {
            var src = TempDir();
            Directory.CreateDirectory(Path.Combine(src, "logs"));
            Directory.CreateDirectory(Path.Combine(src, "data"));
            File.WriteAllText(Path.Combine(src, "logs", "x.txt"), "log");
            File.WriteAllText(Path.Combine(src, "logsX.txt"), "kept");
            File.WriteAllText(Path.Combine(src, "data", "a.json"), "[]");
            File.WriteAllText(Path.Combine(src, "cache"), "dropped");
            var zip = Path.Combine(TempDir(), "backup.zip");

            // The exclusion list is comma-separated whole names at the top of the folder. The
            // "logs" folder and the "cache" file are dropped, while "logsX.txt" is kept.
            nk.ZipFile_CreateFromDirectory(src, zip, "logs,cache");

            using (var archive = ZipFile.OpenRead(zip))
                Assert.Equal(new[] { "data/a.json", "logsX.txt" }, archive.Entries.Select(e => e.FullName).OrderBy(n => n));
            var dest = Path.Combine(TempDir(), "Learn");
            // The destination folder does not exist yet and is created.
            nk.ZipFile_ExtractToDirectory(zip, dest);
            Assert.Equal("[]", File.ReadAllText(Path.Combine(dest, "data", "a.json")));

            var evil = Path.Combine(TempDir(), "evil.zip");
            using (var archive = ZipFile.Open(evil, ZipArchiveMode.Create))
                using (var w = new StreamWriter(archive.CreateEntry("../outside.txt").Open())) w.Write("x");
            // Extraction throws IOException and writes no file outside the destination.
            Assert.Throws<IOException>(() => nk.ZipFile_ExtractToDirectory(evil, dest));
            Assert.False(File.Exists(Path.Combine(Path.GetDirectoryName(dest), "outside.txt")));
        }

        [Fact]
        public void DownloadsFromAServerAndLogs()
        {
            // The listener answers exactly three requests: the two Download calls and the
            // WebClient2 call.
            var port = new Random().Next(20000, 40000);
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            var server = Task.Run(() =>
            {
                for (var i = 0; i < 3; i++)
                {
                    var ctx = listener.GetContext();
                    var body = Encoding.UTF8.GetBytes("logo bytes");
                    // Only /logo.png gets 200. Every other path gets 404 with the same body.
                    ctx.Response.StatusCode = ctx.Request.Url.AbsolutePath == "/logo.png" ? 200 : 404;
                    ctx.Response.OutputStream.Write(body, 0, body.Length);
                    ctx.Response.Close();
                }
            });
            com.torroria.UIHelper.Utils.LogFile = Path.GetTempFileName();

            // Download saves to a file with the URL's extension and returns its path. On 404 it
            // returns null and logs a "[Download]" line.
            var file = NkCoreClass.Download($"http://127.0.0.1:{port}/logo.png");
            var missing = NkCoreClass.Download($"http://127.0.0.1:{port}/none.png");
            // A client whose timeout is not set waits the usual time.
            using (var client = new com.torroria.UIHelper.WebClient2())
                Assert.Equal("logo bytes", client.DownloadString($"http://127.0.0.1:{port}/logo.png"));
            // The wait is bounded, so a request that never arrives does not hang the test.
            server.Wait(5000);
            listener.Stop();

            Assert.EndsWith(".png", file);
            Assert.Equal("logo bytes", File.ReadAllText(file));
            Assert.Null(missing);
            nk.Log("done");
            Assert.Contains("[Download] WebException.Message", File.ReadAllText(com.torroria.UIHelper.Utils.LogFile));
            // Log appends a line ending in a newline, with the message after a space.
            Assert.EndsWith(" done" + Environment.NewLine, File.ReadAllText(com.torroria.UIHelper.Utils.LogFile));
            Assert.True(File.Exists(nk.GetTempFileName()));
            // Both folders end in the application's own folder name.
            Assert.Equal("TorroRia", Path.GetFileName(nk.GetFolderPath_App_MyDocuments()));
            Assert.Equal("TorroRia", Path.GetFileName(nk.GetFolderPath_App_ApplicationData()));
        }

        [Fact]
        public void LicenceRequestAndItsForm()
        {
            var request = nk.LicenseRequest();
            Assert.Contains("Context.UserName", Encoding.ASCII.GetString(Convert.FromBase64String(request)));

            string shown = null;
            // ShowRequestDialog does not return until its form closes. This Forms timer ticks on
            // the message loop the dialog runs, then collects the visible texts of the form's
            // first container and closes the form.
            var timer = new System.Windows.Forms.Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<LicenseRequestForm>().FirstOrDefault();
                if (form == null) return;
                timer.Stop();
                shown = string.Join("|", form.Controls[0].Controls.Cast<Control>().Where(c => c.Visible).Select(c => c.Text));
                form.Close();
            };
            timer.Start();

            new NkLicenseManager().ShowRequestDialog(true);

            // The dialog shows the same request string and reports that the current licence is
            // valid.
            Assert.Contains(request, shown);
            Assert.Contains("The current licence is valid.", shown);
        }
    }
}
