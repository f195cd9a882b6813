/*
 * Acts as a COM-visible facade that a COM client calls for services it lacks: file, folder, color
 * and font dialogs, zip packing and unpacking, localized resource strings, number and date
 * formatting, analytics, logging, taskbar progress, message boxes built on task dialogs, and modal
 * WPF windows owned by the caller's native window handle. The constructor hooks assembly
 * resolution, starts an analytics session and loads settings.json from the roaming app folder;
 * Terminate ends that session, so the two calls bracket the object's use. The loaded settings
 * field is read later by the price, currency and scale windows for their export path. Each solve
 * call builds a fresh solver, so no solver state passes from one call to the next.
 */
using com.torroria.domain;
using com.torroria.InteropForms.Settings;
using com.torroria.UIHelper;
using Microsoft.WindowsAPICodePack.Taskbar;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Resources.Extensions;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Interop;
using TorroRia.InteropForms;
using Utils = com.torroria.UIHelper.Utils;

namespace com.torroria.InteropForms
{
    /// <summary>
    /// AutoDual exposes every public member to COM clients through both early and late binding.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class NkCoreClass
    {
        public enum Vb6MsgBoxResult
        {
            /// <summary>
            /// Only the first value is explicit, so the rest count up from it: vbCancel is 2,
            /// vbAbort 3, vbRetry 4, vbIgnore 5, vbYes 6 and vbNo 7; these integers are what the
            /// MsgBox methods return.
            /// </summary>
            vbOK = 1,
            vbCancel,
            vbAbort,
            vbRetry,
            vbIgnore,
            vbYes,
            vbNo
        }

        public enum Vb6MsgBoxButtons
        {
            /// <summary>
            /// These values are the low four bits of a message-box style;
            /// ConvertFromVB6MsgBoxButtons masks the style down to them before matching.
            /// </summary>
            vbOKOnly = 0,
            vbOKCancel = 1,
            vbAbortRetryIgnore = 2,
            vbYesNoCancel = 3,
            vbYesNo = 4,
            vbRetryCancel = 5
        }

        [ClassInterface(ClassInterfaceType.AutoDual)]
        [ComVisible(true)]
        public class MsgBoxResultInfo
        {
            /// <summary>
            /// Holds the button result together with the radio option chosen in
            /// MsgBoxWarningQuestion; Option keeps the passed-in selection when no option was
            /// clicked, even if the dialog was cancelled.
            /// </summary>
            public Vb6MsgBoxResult Result { get; set; }
            public string Option { get; set; }
        }

        /// <summary>
        /// StrCmpLogicalW compares digit runs as numbers, so "file2" sorts before "file10".
        /// </summary>
        [DllImport("shlwapi.dll", CharSet=CharSet.Unicode, ExactSpelling = true)]
        static extern int StrCmpLogicalW(string psz1, string psz2);

        /// <summary>
        /// Loaded once in the constructor; the price, currency and scale windows read its export
        /// path when they open.
        /// </summary>
        public readonly com.torroria.InteropForms.Settings.Settings settings;
        /// <summary>
        /// COM clients read these as fields; NaN must be tested with IsNaN because NaN compares
        /// unequal to every value, itself included.
        /// </summary>
        public readonly double PositiveInfinity = double.PositiveInfinity;
        public readonly double NegativeInfinity = double.NegativeInfinity;
        public readonly double NaN = double.NaN;

        public NkCoreClass()
        {
            // The resolve handler is attached before the analytics session and settings load, so
            // assemblies those steps fail to find can still be supplied by the handler.
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
            Analytics.SessionBegin();

            settings = new com.torroria.InteropForms.Settings.Settings();
            // The settings file lives under ApplicationData\TorroRia, the same folder
            // GetFolderPath_App_ApplicationData returns.
            settings.LoadAppSettings(Path.Combine(GetFolderPath_App_ApplicationData(), "settings.json"));
        }

        /// <summary>
        /// The method reads the SettingsApp parameter, not the settings field of the same name.
        /// </summary>
        public string SelectLocation(SettingsApp settings)
        {
            // Primeiro uso... Landing zone:
            string learnDir = Path.Combine(GetFolderPath_App_MyDocuments(), "Learn");
            // The Learn folder is created only on first use, by unpacking the bundled Learn.zip;
            // when the zip is absent nothing is created and the method carries on.
            if (!Directory.Exists(learnDir))
            {
                // Extract local:
                var pathzip = Path.Combine(Utils.DirectoryRoot(), "resources\\locs\\Learn.zip");
                if (File.Exists(pathzip))
                {
                    // Extraction goes through the path checks of ZipFile_ExtractToDirectory, so an
                    // entry pointing outside the Learn folder aborts with an IOException.
                    ZipFile_ExtractToDirectory(pathzip, learnDir);
                }
            }

            // Load and check:
            if (settings.LocsRecent.Count() == 0)
            {
                // Load from land zone:
                settings.LocsRecent.Value = Directory.GetDirectories(NkCoreClass.GetFolderPath_App_MyDocuments_STATIC())
                    .SelectMany(dir => Directory.GetFiles(dir, "*.nkm")).ToArray();
            }

            // Call window:
            var selectLoc = new WpfControlLibrary.WindowLauncher(settings.LocsRecent.Value);
            // When the recent list was empty it has just been filled with every *.nkm file found
            // one level down, in the subfolders of the Documents app folder, not in that folder
            // itself.
            selectLoc.ShowDialog();

            // FilePath is read after the modal launcher closes and is whatever the launcher set,
            // including on cancel.
            return selectLoc.FilePath;
        }

        public bool NewVersionUpdate(int parentHandle, string url)
        {
            return WpfControlLibrary.WindowLauncher.NewVersionUpdate(parentHandle, url);
        }

        private Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            // Requests for mscorlib are declined so the runtime falls back to its own loading.
            if (args.Name.Contains("mscorlib"))
                return null;

            Utils.Log("[AssemblyResolve] Missing:\"" + args.Name + "\"");

            AssemblyName asmName = new AssemblyName(args.Name);
            // A name without a version cannot be resolved here and is left to fail.
            if (asmName.Version == null)
                return null;

            Assembly asm;
            // Satellite ".resources" requests are all answered with the assembly that holds
            // PreserializedResourceWriter; any other name is loaded again by its simple name,
            // dropping version, culture and key.
            if (asmName.Name.EndsWith(".resources"))
                asm = typeof(PreserializedResourceWriter).Assembly;
            else asm = Assembly.Load(asmName.Name);

            // Both the missing name and the assembly actually returned are logged, so mismatched
            // versions can be seen in the log.
            Utils.Log("[AssemblyResolve] Missing:\"" + args.Name + "\" Resolved:\"" + asm.FullName + "\"");

            return asm;
        }

        public bool IsNaN(double value)
        {
            return double.IsNaN(value);
        }

        public void Terminate()
        {
            com.torroria.UIHelper.Analytics.SessionEnd();
        }

        public void AnalyticsForm(string formName)
        {
            com.torroria.UIHelper.Analytics.TrackView(formName);
        }

        public void AnalyticsSpeed(string name, double seconds)
        {
            com.torroria.UIHelper.Analytics.TrackTimedEvent(name, TimeSpan.FromSeconds(seconds));
        }

        public void AnalyticsEvent(string action, string category)
        {
            com.torroria.UIHelper.Analytics.TrackEvent(action, category);
        }

        public void AnalyticsCrash(string errorMessage, string errorType, string stackTrace, bool critical)
        {
            com.torroria.UIHelper.Analytics.TrackCrash(errorMessage, errorType, stackTrace, critical);
        }

        public string GetCulture()
        {
            // Returns only the language part, for example "pt" for a Portuguese UI culture, not
            // the region.
            return Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
        }

        public void SetCulture(string culture)
        {
            // Affects only the calling thread's UI culture, which TXT, GetMonthName and
            // DateHumanize read; an unknown name throws CultureNotFoundException.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
        }

        public string GetLanguageNativeName(string languageCode)
        {
            try
            {
                // e.g. "pt" = "português" ; "en" = "English"
                return new CultureInfo(languageCode).NativeName;
            }
            catch (CultureNotFoundException)
            {
                // An unknown code is returned unchanged, so the caller always gets a non-empty
                // label for a non-empty code.
                return languageCode;
            }
        }

        public string GetLanguageDisplayName(string languageCode)
        {
            try
            {
                // e.g. "pt" = "Portuguese (Portugal)" ; "en" = "English (United States)"
                return new CultureInfo(languageCode).DisplayName;
            }
            catch (CultureNotFoundException)
            {
                return languageCode;
            }
        }

        public string GetMonthName(int month)
        {
            // The month is one-based (1 is the first month) and is named in the current UI
            // culture.
            return CultureInfo.CurrentUICulture.DateTimeFormat.GetMonthName(month);
        }

        public void OpenDirectory(string path)
        {
            Process.Start("explorer.exe", path);
        }

        public void ProcessStart(string fileName)
        {
            Process.Start(fileName);
        }

        public void ZipFile_CreateFromDirectory(string startPath, string zipPath, string exclude = "")
        {
            // Items are comma separated and matched against relative paths; an empty exclude gives
            // one empty item, which matches no file.
            var excludeItems = exclude.Split(',');
            using (FileStream zipStream = new FileStream(zipPath, FileMode.Create))
            using (ZipArchive zipArchive = new ZipArchive(zipStream, ZipArchiveMode.Create))
            {
                // Get the files in the directory and add them to the zip
                foreach (string file in Directory.EnumerateFiles(startPath, "*", SearchOption.AllDirectories))
                {
                    // Entry names are relative to startPath and use the platform separator, for
                    // example "sub\file.txt".
                    var entryName = GetRelativePath(startPath, file);
                    // An item excludes a file when it equals the whole relative path (ordinal,
                    // case ignored) or names a folder the file is under (current culture, case
                    // ignored); exclude "logs,a.db" skips "a.db" and "logs\x.txt" but keeps
                    // "logs.txt".
                    if (!excludeItems.Contains(entryName, StringComparer.OrdinalIgnoreCase) && !excludeItems.Any((name) => entryName.StartsWith($"{name}{Path.DirectorySeparatorChar}", StringComparison.CurrentCultureIgnoreCase)))
                    {
                        ZipArchiveEntry entry = zipArchive.CreateEntry(entryName);
                        // The entry keeps the file's local last-write time instead of the time the
                        // zip was made.
                        entry.LastWriteTime = File.GetLastWriteTime(file);

                        // FileShare.ReadWrite lets files that another process holds open for
                        // writing still be read into the archive.
                        using (FileStream fileStream = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                        using (Stream destination = entry.Open())
                            fileStream.CopyTo(destination);
                    }
                }
            }
        }

        public void ZipFile_ExtractToDirectory(string zipPath, string extractPath)
        {
            // Open the ZIP file for reading
            using (ZipArchive zipArchive = ZipFile.OpenRead(zipPath))
            {
                // The root gets a trailing separator so the prefix check cannot accept a sibling
                // folder: with root "C:\out\", the path "C:\outside\a" fails the check.
                string destinationRoot = Path.GetFullPath(Path.Combine(extractPath, "."));
                if (!destinationRoot.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    destinationRoot += Path.DirectorySeparatorChar;

                // Extract each entry from the ZIP file
                foreach (ZipArchiveEntry entry in zipArchive.Entries)
                {
                    // Combine the destination directory with the entry name to get the full file path
                    string fullpath = Path.GetFullPath(Path.Combine(extractPath, entry.FullName));
                    // Any entry whose resolved path leaves the root, for example "..\x", aborts
                    // the whole extraction with an IOException; entries extracted before it stay
                    // on disk.
                    if (!fullpath.StartsWith(destinationRoot, StringComparison.OrdinalIgnoreCase))
                        throw new IOException("Extracting ZIP entry \"" + entry.FullName + "\" would result in a file outside the destination directory.");

                    // Create the directory if it doesn't exist
                    string entryDirectory = Path.GetDirectoryName(fullpath);
                    // Parent folders are created for every entry, so folders that exist only as
                    // entry paths are still made.
                    if (!Directory.Exists(entryDirectory))
                        Directory.CreateDirectory(entryDirectory);

                    // Extract the entry to the file path
                    if (!string.IsNullOrEmpty(entry.Name))
                    {
                        // An empty Name marks a folder entry, which needs only the folder created
                        // above; existing files are overwritten.
                        entry.ExtractToFile(fullpath, true);
                    }
                }
            }
        }

        private static string GetRelativePath(string basePath, string targetPath)
        {
            // Without a trailing separator the Uri treats the last folder as a file and drops it
            // from the relative result: base "C:\a\b" with target "C:\a\b\c.txt" would give
            // "b/c.txt" instead of "c.txt".
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                basePath += Path.DirectorySeparatorChar;

            Uri directoryUri = new Uri(basePath);
            var targetUri = new Uri(targetPath);

            // MakeRelativeUri escapes characters such as spaces to %20, so the result is unescaped
            // before its slashes become the platform separator.
            string relativePath = Uri.UnescapeDataString(directoryUri.MakeRelativeUri(targetUri).ToString());
            return relativePath.Replace('/', Path.DirectorySeparatorChar);
        }

        public com.torroria.domain.Solucao Solve(com.torroria.domain.Problema problema, bool relax = false, com.torroria.domain.PrecosLista precos = null)
        {
            // A new solver per call keeps each solve independent of earlier ones; Solve,
            // SolveMulti and SolveBatch share no solver state.
            var solver = new optimization.Solver();
            return solver.Solve(problema, precos, relax);
        }

        public com.torroria.domain.SolucaoMulti SolveMulti(com.torroria.domain.ProblemaMulti problema)
        {
            var solver = new optimization.Solver();
            return solver.Solve(problema);
        }

        public com.torroria.domain.BatchSolucoes SolveBatch(com.torroria.domain.BatchProblemas batch)
        {
            var solver = new optimization.Solver();
            return solver.Solve(batch);
        }

        public string SaveAsDialogPDF(string initialDirectory, string fileName)
        {
            return SaveAsDialog(initialDirectory, "pdf (*.pdf)|*.pdf", fileName);
        }

        public string SaveAsDialog(string initialDirectory, string filter, string fileName = "")
        {
            var sfdSaveAs = new System.Windows.Forms.SaveFileDialog()
            {
                Title = StringsVB6._fileSaveAs,
                Filter = filter,
                InitialDirectory = initialDirectory,
                FileName = fileName
            };
            // Returns null on cancel, so callers must tell null apart from a chosen path.
            if (sfdSaveAs.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return null;
            else return sfdSaveAs.FileName;
        }

        public string OpenFileDialog(string initialDirectory, string filter, string fileName = "")
        {
            var ofdOpen = new System.Windows.Forms.OpenFileDialog()
            {
                Title = com.torroria.UIHelper.StringsVB6._abrir,
                Filter = filter,
                InitialDirectory = initialDirectory,
                FileName = fileName
            };
            if (ofdOpen.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return null;
            else return ofdOpen.FileName;
        }

        public Color OpenColorDialog()
        {
            var cdgColor = new System.Windows.Forms.ColorDialog();
            // On cancel the result is Color.Empty rather than a real color, so callers test for
            // Color.Empty.
            if (cdgColor.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return Color.Empty;

            return cdgColor.Color;
        }

        public Font OpenFontDialog()
        {
            var cdgFont = new System.Windows.Forms.FontDialog();
            // Returns null on cancel.
            if (cdgFont.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return null;

            return cdgFont.Font;
        }

        public string FolderBrowserDialog(string initialDirectory, string description = "", int parentHandle = 0)
        {
            FolderSelectDialog fsd = new FolderSelectDialog()
            {
                Title = description,
                InitialDirectory = initialDirectory
            };
            // A handle of 0 becomes IntPtr.Zero; null is returned whenever Show reports false.
            if (!fsd.Show(new IntPtr(parentHandle)))
                return null;
            else return fsd.FileName;
        }

        public double ConvertUnit(double value, string fromUnit, string toUnit)
        {
            return Units.ConvertUnitWithPercent(value, fromUnit, toUnit);
        }

        public bool DownloadRun(string url, int parentHandle)
        {
            return WpfControlLibrary.WindowDownload.DownloadRun(url, parentHandle);
        }

        public static string Download(string url)
        {
            // Download and return path on success:
            Utils.Log("[Download] URL:" + url);
            // The temp file is created with a .tmp extension and deleted; only its name, with the
            // URL's extension, is used. A query string after the extension ends up in it too.
            string temp = Path.GetTempFileName();
            File.Delete(temp);
            string output = Path.ChangeExtension(temp, Path.GetExtension(url));

            // Only WebException is caught and logged, yielding null; any other exception reaches
            // the caller, and a partly written file may remain at the output path.
            using (var client = new WebClient2() { Timeout = 2000 })
            {
                try
                {
                    client.DownloadFile(url, output);
                    return output;
                }
                catch (WebException ex)
                {
                    Utils.Log(string.Format("[Download] WebException.Status: {0}", ex.Status));
                    Utils.Log("[Download] WebException.Message: " + ex.Message);
                }
            }

            return null;
        }

        public string TXT(string key, string locale = null)
        {
            // With no locale the current UI culture is used; a missing key yields null from the
            // resource manager rather than an exception.
            if (locale != null)
                return StringsVB6.ResourceManager.GetString(key, new CultureInfo(locale));
            return StringsVB6.ResourceManager.GetString(key);
        }

        public string TXTEnum(object obj, string property, string resourcePrefix, string placeHolderValue = null)
        {
            // The property is found by name on the runtime type; a name it lacks makes GetProperty
            // return null and the call then throws NullReferenceException.
            object value = obj.GetType().GetProperty(property).GetValue(obj);
            // For prefix "Tipo" and a value whose text is "A", the key is "_enum_Tipo_A".
            string key = $"_enum_{resourcePrefix}_{value}";
            string resource = TXT(key);
            // A missing or empty resource falls back to the raw value's text; otherwise
            // placeHolderValue, when given, fills {0} in the resource.
            if (string.IsNullOrEmpty(resource))
                return value.ToString();
            else if (string.IsNullOrEmpty(placeHolderValue))
                return resource;
            else return string.Format(resource, placeHolderValue);
        }

        public void SendKeys(string keys)
        {
            System.Windows.Forms.SendKeys.Send(keys);
        }

        public PrecosLista LoadPrecosLista(string filePath)
        {
            return PrecosLista.Load(filePath);
        }

        public string ReplaceInvalidFileNameChars(string fileName, string with)
        {
            // Each invalid character becomes one copy of the replacement: "a/b:c" with "_" gives
            // "a_b_c", and two invalid characters in a row give two copies.
            return string.Join(with, fileName.Split(Path.GetInvalidFileNameChars()));
        }

        public bool InStrInvariant(string source, string s)
        {
            // https://support.microsoft.com/en-us/kb/165949
            return CultureInfo.CurrentCulture.CompareInfo.IndexOf(
                source, s, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace) >= 0;
        }

        public int StringCompareNatural(string s1, string s2)
        {
            // https://docs.microsoft.com/en-us/windows/win32/api/shlwapi/nf-shlwapi-strcmplogicalw
            // https://learn.microsoft.com/en-us/windows/win32/shell/fe-sorting
            return StrCmpLogicalW(s1, s2);
        }

        public double MemoryUsage()
        {
            // The byte count is returned as double so COM clients without a 64-bit integer type
            // can hold it.
            return Process.GetCurrentProcess().PrivateMemorySize64;
        }

        public OutputWriter OutputWriter(string path, bool append, OutputWriter_Encoding encoding)
        {
            return new OutputWriter(path, append, encoding);
        }

        public InputReader InputReader(string path, bool UTF8 = true)
        {
            return new InputReader(path, UTF8);
        }

        public string[] GetCommandLineArgs()
        {
            return System.Environment.GetCommandLineArgs();
        }

        public string GetTempFileName()
        {
            // Creates a zero-byte file on disk and returns its path; the caller is left to delete
            // it.
            return Path.GetTempFileName();
        }

        public string RuntimeInformation_OSDescription()
        {
            return RuntimeInformation.OSDescription;
        }

        public string Format(double value, int NumDigitsAfterDecimal)
        {
            // Uses "," for groups and "." for decimals regardless of the user's culture: 1234.5
            // with 2 digits gives "1,234.50".
            return value.ToString($"N{NumDigitsAfterDecimal}", CultureInfo.InvariantCulture);
        }

        public string FormatInvariant(double value)
        {
            // Default formatting in the invariant culture: "." as decimal separator and no group
            // separators.
            return value.ToString(CultureInfo.InvariantCulture);
        }

        public string FormatCustom(double value, int decimalDigits, string decimalSeparator, string groupSeparator)
        {
            NumberFormatInfo format = new NumberFormatInfo()
            {
                NumberDecimalDigits = decimalDigits,
                NumberDecimalSeparator = decimalSeparator,
                NumberGroupSeparator = groupSeparator
            };
            // "N" uses the digits and both separators: 1234.5 with 2, "," and "." is "1.234,50".
            return value.ToString("N", format);
        }

        public string GetFolderPath_App_MyDocuments()
        {
            return GetFolderPath_App_MyDocuments_STATIC();
        }

        public static string GetFolderPath_App_MyDocuments_STATIC()
        {
            // Documents\TorroRia holds user files; SelectLocation unpacks Learn into it and scans
            // its subfolders for *.nkm files.
            return Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.Personal), "TorroRia");
        }

        public string GetFolderPath_App_ApplicationData()
        {
            return GetFolderPath_App_ApplicationData_STATIC();
        }

        public static string GetFolderPath_App_ApplicationData_STATIC()
        {
            // Roaming ApplicationData\TorroRia holds settings.json, read by the constructor.
            return Path.Combine(System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TorroRia");
        }

        public void Log(string str)
        {
            try
            {
                Utils.Log(str);
            }
            catch (Exception ex)
            {
                // A failure inside logging is reported as a non-critical crash instead of being
                // thrown back to the caller.
                string fullName = ex.GetType().FullName;
                AnalyticsCrash(fullName + ": " + ex.Message, "NkCoreClass.Log | " + fullName, ex.StackTrace ?? string.Empty, false);
            }
        }

        public void LogView()
        {
            // Opens Explorer with the log file selected; the path is quoted so spaces in it
            // survive.
            Process.Start("explorer.exe", $"/select,\"{Utils.LogFile}\"");
        }

        public double ExpressionTest(string expression)
        {
            return com.torroria.domain.Nutriente.ExpressionTest(expression);
        }

        public bool Regex_IsMatch(string input, string pattern)
        {
            return Regex.IsMatch(input, pattern);
        }

        public string Regex_Replace(string input, string pattern, string replaceWith)
        {
            return Regex.Replace(input, pattern, replaceWith);
        }

        public double GetSystemFontSize()
        {
            return System.Windows.SystemFonts.MessageFontSize;
        }

        public void TaskbarSetProgressState_Indeterminate(int parentHandle)
        {
            // The handle identifies which taskbar button shows the state; these calls need a
            // window that has a taskbar button.
            TaskbarManager.Instance.SetProgressState(TaskbarProgressBarState.Indeterminate, new IntPtr(parentHandle));
        }

        public void TaskbarSetProgressState_Normal(int parentHandle)
        {
            TaskbarManager.Instance.SetProgressState(TaskbarProgressBarState.Normal, new IntPtr(parentHandle));
        }

        public void TaskbarSetProgressState_NoProgress(int parentHandle)
        {
            TaskbarManager.Instance.SetProgressState(TaskbarProgressBarState.NoProgress, new IntPtr(parentHandle));
        }

        public void TaskbarSetProgressValue(int parentHandle, int currentValue, int maximumValue)
        {
            // The bar shows currentValue out of maximumValue, for example 30 of 120 shows a
            // quarter filled.
            TaskbarManager.Instance.SetProgressValue(currentValue, maximumValue, new IntPtr(parentHandle));
        }

        public int Version_CompareTo(string version1, string version2)
        {
            // Version needs at least major and minor parts, so "1" or "1.x" throws; parts compare
            // as numbers, making "1.10" greater than "1.9".
            var v1 = new Version(version1);
            var v2 = new Version(version2);
            return v1.CompareTo(v2);
        }

        public string LicenseRequest()
        {
            return LicenseManager.GetLicenseRequest();
        }

        public string DateHumanize(DateTime date)
        {
            const int SecondsPerMinute = 60;
            const int SecondsPerHour = 60 * SecondsPerMinute;
            const int SecondsPerDay = 24 * SecondsPerHour;
            const int SecondsPerMonth = 30 * SecondsPerDay;

            // A date after now gives a negative delta, which selects the future wording; only the
            // size of the gap picks the unit.
            var ts = DateTime.Now - date;
            var delta = ts.TotalSeconds;
            var future = delta < 0;
            var absDelta = Math.Abs(delta);

            // Gaps under 45 seconds, either way, read as "now" with no count.
            if (absDelta < 0.75 * SecondsPerMinute)
            {
                return GetRelativeTimeString(future ? "_humanizer_future_now" : "_humanizer_now");
            }

            string unit;
            int unitCount;

            // Cut-offs round toward the next unit: 45 to 89 seconds is one minute, 45 to 89
            // minutes one hour, 22 to 35 hours one day.
            if (absDelta < 1.5 * SecondsPerMinute)
            {
                unitCount = 1;
                unit = "minute";
            }
            else if (absDelta < 45 * SecondsPerMinute)
            {
                unitCount = (int)Math.Round(absDelta / SecondsPerMinute);
                unit = "minute";
            }
            else if (absDelta < 1.5 * SecondsPerHour)
            {
                unitCount = 1;
                unit = "hour";
            }
            else if (absDelta < 22 * SecondsPerHour)
            {
                // Example: a date 3 hours ago gives 10800 seconds, past the 2700 and 5400 cut-offs
                // but below 79200, so the count is round(10800 / 3600) = 3 in hours.
                unitCount = (int)Math.Round(absDelta / SecondsPerHour);
                unit = "hour";
            }
            else if (absDelta < 1.5 * SecondsPerDay)
            {
                unitCount = 1;
                unit = "day";
            }
            else
            {
                // Beyond 36 hours the count is whole days with no upper unit, so 45 days reads as
                // 45 days.
                unitCount = (int)Math.Round(absDelta / SecondsPerDay);
                unit = "day";
            }

            string singularOrPluralAppend = unitCount == 1 ?
                                                    "one" :
                                                    "other";
            // Continuing the 3-hour example, the key is "_humanizer_hour_other" formatted with 3,
            // and that text is then placed into "_humanizer_past".
            var timeString = GetRelativeTimeString("_humanizer_" + unit + "_" + singularOrPluralAppend, unitCount);

            return GetRelativeTimeString(future ? "_humanizer_future" : "_humanizer_past", timeString);
        }

        static string GetRelativeTimeString(string key, params object[] args)
        {
            // Both steps use the current UI culture, so the count string and its wrapper come from
            // the same language.
            var format = StringsVB6.ResourceManager.GetString(key, CultureInfo.CurrentUICulture);
            return string.Format(CultureInfo.CurrentUICulture, format, args);
        }

        public string DateSerializeISO(DateTime date)
        {
            // "s" writes no zone suffix, so the text is UTC only by agreement with DateParseISO.
            return date.ToUniversalTime().ToString("s");
        }

        public DateTime DateParseISO(string date)
        {
            // A string without a zone parses with unspecified kind, which ToLocalTime treats as
            // UTC; this makes DateSerializeISO output round-trip back to the same local time.
            return DateTime.Parse(date, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind).ToLocalTime();
        }

        Microsoft.WindowsAPICodePack.Dialogs.TaskDialogStandardButtons ConvertFromVB6MsgBoxButtons(int vbStyle)
        {
            // Higher bits such as icon or default-button flags are masked off: a style of 0x24
            // keeps 4, vbYesNo; values 2 and 5 reach the default branch and show only Ok.
            switch ((Vb6MsgBoxButtons)(vbStyle & 0xF))
            {
                case Vb6MsgBoxButtons.vbOKOnly:
                    return Microsoft.WindowsAPICodePack.Dialogs.TaskDialogStandardButtons.Ok;
                case Vb6MsgBoxButtons.vbOKCancel:
                    return Microsoft.WindowsAPICodePack.Dialogs.TaskDialogStandardButtons.Ok | Microsoft.WindowsAPICodePack.Dialogs.TaskDialogStandardButtons.Cancel;
                case Vb6MsgBoxButtons.vbYesNoCancel:
                    return Microsoft.WindowsAPICodePack.Dialogs.TaskDialogStandardButtons.Cancel | Microsoft.WindowsAPICodePack.Dialogs.TaskDialogStandardButtons.Yes | Microsoft.WindowsAPICodePack.Dialogs.TaskDialogStandardButtons.No;
                case Vb6MsgBoxButtons.vbYesNo:
                    return Microsoft.WindowsAPICodePack.Dialogs.TaskDialogStandardButtons.Yes | Microsoft.WindowsAPICodePack.Dialogs.TaskDialogStandardButtons.No;
                default:
                    return Microsoft.WindowsAPICodePack.Dialogs.TaskDialogStandardButtons.Ok;
            }
        }

        Vb6MsgBoxResult ConvertToVB6MsgBoxResult(Microsoft.WindowsAPICodePack.Dialogs.TaskDialogResult result)
        {
            switch (result)
            {
                case Microsoft.WindowsAPICodePack.Dialogs.TaskDialogResult.Ok:
                    return Vb6MsgBoxResult.vbOK;
                case Microsoft.WindowsAPICodePack.Dialogs.TaskDialogResult.Yes:
                    return Vb6MsgBoxResult.vbYes;
                case Microsoft.WindowsAPICodePack.Dialogs.TaskDialogResult.No:
                    return Vb6MsgBoxResult.vbNo;
                // None, Cancel, Close and any other result all map to vbCancel, so closing the
                // dialog reads the same as pressing Cancel.
                case Microsoft.WindowsAPICodePack.Dialogs.TaskDialogResult.None:
                case Microsoft.WindowsAPICodePack.Dialogs.TaskDialogResult.Cancel:
                case Microsoft.WindowsAPICodePack.Dialogs.TaskDialogResult.Close:
                    return Vb6MsgBoxResult.vbCancel;
                case Microsoft.WindowsAPICodePack.Dialogs.TaskDialogResult.Retry:
                    return Vb6MsgBoxResult.vbRetry;
                default:
                    return Vb6MsgBoxResult.vbCancel;
            }
        }

        /// <summary>
        /// The result is returned as the integer of Vb6MsgBoxResult, for example 6 for Yes.
        /// </summary>
        int MsgBoxRaw(int parentHandle, string text, string title, int buttons, Microsoft.WindowsAPICodePack.Dialogs.TaskDialogStandardIcon icon)
        {
            var taskDialog = new Microsoft.WindowsAPICodePack.Dialogs.TaskDialog()
            {
                StartupLocation = Microsoft.WindowsAPICodePack.Dialogs.TaskDialogStartupLocation.CenterOwner,
                OwnerWindowHandle = new IntPtr(parentHandle),
                Caption = title,
                InstructionText = text,

                StandardButtons = ConvertFromVB6MsgBoxButtons(buttons),
                Icon = icon
            };
            // Show blocks until the dialog closes; the owner handle keeps it attached to the
            // caller's window.
            var result = taskDialog.Show();
            return (int)ConvertToVB6MsgBoxResult(result);
        }

        public int MsgBox(int parentHandle, string text, int buttons, string title)
        {
            return MsgBoxRaw(parentHandle, text, title, buttons, Microsoft.WindowsAPICodePack.Dialogs.TaskDialogStandardIcon.None);
        }

        public int MsgBoxInformation(int parentHandle, string text, int buttons, string title)
        {
            return MsgBoxRaw(parentHandle, text, title, buttons, Microsoft.WindowsAPICodePack.Dialogs.TaskDialogStandardIcon.Information);
        }

        public int MsgBoxWarning(int parentHandle, string text, int buttons, string title)
        {
            return MsgBoxRaw(parentHandle, text, title, buttons, Microsoft.WindowsAPICodePack.Dialogs.TaskDialogStandardIcon.Warning);
        }

        public int MsgBoxCritical(int parentHandle, string text, int buttons, string title)
        {
            return MsgBoxRaw(parentHandle, text, title, buttons, Microsoft.WindowsAPICodePack.Dialogs.TaskDialogStandardIcon.Error);
        }

        public MsgBoxResultInfo MsgBoxWarningQuestion(int parentHandle, string question, string description, int buttons, StringArray options = null, string optionSelected = null)
        {
            var taskDialog = new Microsoft.WindowsAPICodePack.Dialogs.TaskDialog()
            {
                StartupLocation = Microsoft.WindowsAPICodePack.Dialogs.TaskDialogStartupLocation.CenterOwner,
                OwnerWindowHandle = new IntPtr(parentHandle),
                Icon = Microsoft.WindowsAPICodePack.Dialogs.TaskDialogStandardIcon.Warning,
                Caption = "TorroRia",
                InstructionText = question,
                Text = description,

                StandardButtons = ConvertFromVB6MsgBoxButtons(buttons)
            };
            if (options != null)
            {
                // One radio button is added per option; the one equal to optionSelected starts
                // selected.
                foreach (var option in options.Value)
                {
                    var tdrb = new Microsoft.WindowsAPICodePack.Dialogs.TaskDialogRadioButton()
                    {
                        Name = option,
                        Text = option,
                        Default = option == optionSelected,
                    };
                    tdrb.Click += (object sender, EventArgs e) =>
                    {
                        // The handler writes to the captured parameter, so after Show it holds the
                        // last option clicked or the original value.
                        optionSelected = option;
                    };
                    taskDialog.Controls.Add(tdrb);
                }
            }
            var result = taskDialog.Show();
            return new MsgBoxResultInfo()
            {
                Result = ConvertToVB6MsgBoxResult(result),
                Option = optionSelected
            };
        }

        public SolucaoMulti ShowDialogMulti(int parentHandle, com.torroria.domain.ProblemaMulti multi, string unit, string pathSettings)
        {
            WpfControlLibrary.MassUnit massUnit;
            // When the unit name does not parse, TryParse leaves the default value of MassUnit and
            // the window still opens with it.
            System.Enum.TryParse<WpfControlLibrary.MassUnit>(unit, out massUnit);

            var win = new WpfControlLibrary.WindowMulti(multi, massUnit, pathSettings);
            CenterWindow(parentHandle, win);
            win.ShowDialog();
            return win.Solucao;
        }

        public string ShowDialogPrecos(int parentHandle, string initialDirectory, string unit, string filePath, PrecosLista ultimaCompra = null, PrecosLista medio = null)
        {
            WpfControlLibrary.MassUnit massUnit;
            System.Enum.TryParse<WpfControlLibrary.MassUnit>(unit, out massUnit);

            var win = new WpfControlLibrary.WindowPrecos(initialDirectory, massUnit, filePath, ultimaCompra, medio);
            // Export path is set after construction and before ShowDialog, so the window has it
            // while the dialog is open.
            win.exportPath = settings.App.CaminhoExport;
            CenterWindow(parentHandle, win);
            win.ShowDialog();

            return win.FilePath;
        }

        public void ShowDialogPrecosManagement(int parentHandle, string locPath, string unit, string unProdId1, string unProdId2)
        {
            WpfControlLibrary.MassUnit massUnit;
            System.Enum.TryParse<WpfControlLibrary.MassUnit>(unit, out massUnit);

            var win = new WpfControlLibrary.WindowPrecosManagement(locPath, massUnit);
            // Both production units are set after construction and before the dialog opens.
            win.setUnProd1(unProdId1);
            win.setUnProd2(unProdId2);
            win.exportPath = settings.App.CaminhoExport;
            CenterWindow(parentHandle, win);
            win.ShowDialog();
        }

        public void ShowDialogMoedas(int parentHandle, string filePath)
        {
            var win = new WpfControlLibrary.WindowMoedas(filePath);
            win.exportPath = settings.App.CaminhoExport;
            CenterWindow(parentHandle, win);
            win.ShowDialog();
        }

        public void ShowDialogBalancas(int parentHandle, string filePath)
        {
            var win = new WpfControlLibrary.WindowBalancas(filePath);
            win.exportPath = settings.App.CaminhoExport;
            CenterWindow(parentHandle, win);
            win.ShowDialog();
        }

        public void ShowDialogOperacoes(int parentHandle)
        {
            var win = new WpfControlLibrary.WindowOperacoes();
            CenterWindow(parentHandle, win);
            win.ShowDialog();
        }

        public string InputExpression(int parentHandle, Dictionary dict)
        {
            // Values that are not strings become null through the as cast; keys are kept as they
            // are.
            var win = new WpfControlLibrary.WindowExpression(dict.InnerDictionary.ToDictionary(kv => kv.Key, kv => kv.Value as string));
            CenterWindow(parentHandle, win);
            // Cancel or close returns an empty string, not null as the file dialogs do.
            if (win.ShowDialog() != true)
                return string.Empty;

            return win.Expression;
        }

        public void newFileGenerated(int parentHandle, string path, string message = "", string email = null)
        {
            var win = new WpfControlLibrary.WindowNewFile(path, message, email);
            CenterWindow(parentHandle, win);
            win.ShowDialog();
        }

        public void newFileFromTemplate(int parentHandle, com.torroria.TemplatePrinter template, string path, string email, bool debug)
        {
            // Passes null as the message, unlike newFileGenerated, which passes a message and no
            // template.
            var win = new WpfControlLibrary.WindowNewFile(template, path, null, email, debug);
            CenterWindow(parentHandle, win);
            win.ShowDialog();
        }

        public com.torroria.domain.Storage.SearchItem SearchResource(int parentHandle, com.torroria.domain.Storage storage)
        {
            var win = new WpfControlLibrary.WindowSearch(storage);
            CenterWindow(parentHandle, win);
            win.ShowDialog();

            // SelectedItem is read after the modal window closes and is whatever the window set.
            return win.SelectedItem;
        }

        /// <summary>
        /// Only the native owner is set; placement is left to the window itself, and int handles
        /// from callers widen to long here.
        /// </summary>
        void CenterWindow(long parentHandle, Window window)
        {
            var helper = new WindowInteropHelper(window);
            // Ownership keeps the WPF window above the caller's window and must be set before
            // ShowDialog.
            helper.Owner = new IntPtr(parentHandle);
        }
    }
}
