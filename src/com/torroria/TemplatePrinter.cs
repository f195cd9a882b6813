/*
 * Renders report data to PDF with a WebView2 browser. A subclass supplies its sections;
 * GetDataJSON adds header, footer, language and UI strings to each section and serializes them;
 * ToPDFAsync gives that JSON to a local print.html page and prints once the page posts a message
 * back. Header, footer text, mass unit and config folder are static, so setting them on any
 * printer affects every later print. ToPDF is a blocking wrapper that runs ToPDFAsync inside a
 * hidden modal form, which provides a message loop.
 */
using com.torroria.UIHelper;
using Microsoft.Web.WebView2.Core;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace com.torroria
{
    public abstract class TemplatePrinter
    {
        /// <summary>
        /// Virtual host names that ToPDFAsync maps to local folders: the templates folder, and the
        /// config folder for images.
        /// </summary>
        private static string HOST_NAME = "templates.app.example";
        private static string HOST_NAME_CONFIG = "images.templates.app.example";

        /// <summary>
        /// Static, shared by every printer instance; they stay in effect until set again.
        /// </summary>
        protected static TemplateSection.TemplatePrinterHeader header;
        protected static string footer;
        protected static string massUnit;
        private static string configPath;

        public abstract List<TemplateSection> GetSections();

        public void SetHeader(string Nome, string Morada, string Localidade, string CodigoPostal, string Produtor)
        {
            header = new TemplateSection.TemplatePrinterHeader
            {
                Nome = Nome,
                Morada = Morada,
                Localidade = Localidade,
                CodigoPostal = CodigoPostal,
                Produtor = Produtor
            };
        }

        public void SetFooterText(string str)
        {
            footer = str;
        }

        public void SetConfigPath(string path)
        {
            configPath = path;
        }

        public void SetMassUnit(string unit)
        {
            massUnit = unit;
        }

        public string GetDataJSON()
        {
            List<TemplateSection> secs = GetSections();

            Dictionary<string, string> resources = new Dictionary<string, string>();
            // Copies the UI resource strings for the current UI culture, using a parent culture's
            // set when the current one has none, so the page can show localized text.
            foreach (System.Collections.DictionaryEntry resource in UIHelper.StringsVB6.ResourceManager.GetResourceSet(System.Globalization.CultureInfo.CurrentUICulture, createIfNotExists: true, tryParents: true))
            {
                resources.Add(resource.Key.ToString(), resource.Value.ToString());
            }

            foreach (TemplateSection t in secs)
            {
                // The footer image path is built from the section's template name, e.g.
                // TemplateFormula_footer.png on the config host. It resolves only when ToPDFAsync
                // mapped the config folder.
                t.options = new TemplateSection.TemplateOptions
                {
                    lang = System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName,
                    footer = $"https://{HOST_NAME_CONFIG}/{t.template}_footer.png",
                    logo = $"https://{HOST_NAME_CONFIG}/logo.png",
                    header = header,
                    massUnit = massUnit,
                    resources = resources
                };
            }

            // Preserve writes $id and $ref metadata for objects that appear more than once, so the
            // page has to resolve them. IncludeFields is needed because types such as
            // TemplateFormulaItem and TabelaCell use public fields. Named literals let NaN and
            // infinity be written as strings.
            var op = new JsonSerializerOptions
            {
                NumberHandling = JsonNumberHandling.AllowNamedFloatingPointLiterals,
                ReferenceHandler = ReferenceHandler.Preserve,
                IncludeFields = true,
                // Enums go to the page by name, which it shows as their _enum_<Type>_<name> text.
                Converters = { new JsonStringEnumConverter() },
            };

            return JsonSerializer.Serialize(secs, op);
        }

        public void ToPDF(string filePath)
        {
            // Formulários que fazem uso do WebBrowser precisam ter um form principal para
            // conseguirem obter as Messages.
            Form _mainForm = new Form
            {
                ShowInTaskbar = false,
                WindowState = FormWindowState.Minimized
            };

            // A failed print closes the form too, and is thrown to the caller.
            ExceptionDispatchInfo error = null;
            // The handler is async, so Load returns at the first await; the form stays open until
            // the print finishes or fails.
            _mainForm.Load += async (sender, e) =>
            {
                try
                {
                    await ToPDFAsync(filePath, false);
                }
                catch (Exception ex)
                {
                    error = ExceptionDispatchInfo.Capture(ex);
                }
                _mainForm.Close();
            };

            // Blocks here, pumping messages, until the Load handler closes the form.
            _mainForm.ShowDialog();
            // Rethrows the captured exception with its original stack trace.
            error?.Throw();
        }

        public async Task ToPDFAsync(string outputPDF, bool debug)
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            string copyright = assembly.GetCustomAttribute<AssemblyCopyrightAttribute>().Copyright;

            var webView = new Microsoft.Web.WebView2.WinForms.WebView2
            {
                Dock = DockStyle.Fill
            };
            var cenv = new CoreWebView2EnvironmentOptions
            {
                AdditionalBrowserArguments = null,
                Language = null,
                TargetCompatibleBrowserVersion = null,
                AllowSingleSignOnUsingOSPrimaryAccount = false,
                CustomSchemeRegistrations = null,
            };
            // Uses a fixed user-data folder under the temp path, shared by every print.
            var webViewEnvironment = await CoreWebView2Environment.CreateAsync(null, Path.Combine(Path.GetTempPath(), "torroria-WebView2"), cenv);
            var settings = webViewEnvironment.CreatePrintSettings();
            settings.FooterUri = footer;
            settings.HeaderTitle = copyright;
            // Setting TORRORIA_TEST to any non-empty value turns off the header and footer, making
            // test output independent of them.
            settings.ShouldPrintHeaderAndFooter = string.IsNullOrEmpty(Environment.GetEnvironmentVariable("TORRORIA_TEST"));
            await webView.EnsureCoreWebView2Async(webViewEnvironment);

            // Templates are read from a "templates" folder next to the assembly.
            var path = Path.GetDirectoryName(assembly.Location) + "\\templates";
            webView.CoreWebView2.SetVirtualHostNameToFolderMapping(HOST_NAME, path, CoreWebView2HostResourceAccessKind.DenyCors);
            // If no config folder is set, or it does not exist, logo and footer image URLs on the
            // config host will not resolve.
            if (configPath != null && Directory.Exists(configPath))
            {
                webView.CoreWebView2.SetVirtualHostNameToFolderMapping(HOST_NAME_CONFIG, configPath, CoreWebView2HostResourceAccessKind.DenyCors);
            }

            var templateName = GetType().Name;
            var tcs = new TaskCompletionSource<bool>();
            // The handler removes itself first, so only the first message from the page is
            // handled.
            EventHandler<CoreWebView2WebMessageReceivedEventArgs> onMessage = null;
            onMessage = async (sender, e) =>
            {
                webView.CoreWebView2.WebMessageReceived -= onMessage;
                string msg = e.TryGetWebMessageAsString();
                // Only "ready" and messages starting with "error" complete the task; any other
                // first message leaves the await at the end waiting forever. The task ends with
                // whether the PDF was written, or with the exception printing threw.
                try
                {
                    if (msg == "ready")
                    {
                        // PrintToPdfAsync reports whether the file was written; that result
                        // completes the task.
                        tcs.SetResult(await webView.CoreWebView2.PrintToPdfAsync(outputPDF, settings));
                    }
                    else if (msg.StartsWith("error"))
                    {
                        // An error reported by the page is logged, but the PDF is printed anyway.
                        Utils.Log("[TemplatePrinter] [" + templateName + "] WebMessageReceived: " + msg);

                        tcs.SetResult(await webView.CoreWebView2.PrintToPdfAsync(outputPDF, settings));
                    }
                }
                catch (Exception ex)
                {
                    tcs.SetException(ex);
                }
            };
            webView.CoreWebView2.WebMessageReceived += onMessage;

            string url = $"https://{HOST_NAME}/print.html";

            try
            {
                // The JSON is added as a host object before navigating, so the page can read DATA
                // while it loads.
                webView.CoreWebView2.AddHostObjectToScript("DATA", GetDataJSON());
                webView.CoreWebView2.Navigate(url);

                // In debug mode the view is shown in a modal form; the print result is awaited
                // only after that form is closed.
                if (debug)
                {
                    using (var form = new Form { Height = 600, Width = 800 })
                    {
                        form.Controls.Add(webView);
                        form.ShowDialog();
                    }
                }

                // Exceptions are logged and rethrown; a PDF that was not written is an IOException.
                if (!await tcs.Task)
                {
                    throw new IOException("The PDF was not written: " + outputPDF);
                }
            }
            catch (Exception ex)
            {
                Utils.Log("[TemplatePrinter] [" + templateName + "] Exception: " + ex.Message);
                throw;
            }
            finally
            {
                // The browser control is disposed on success and on failure alike.
                webView.Dispose();
            }
        }
    }
}
