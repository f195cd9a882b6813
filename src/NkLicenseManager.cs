/*
 * Provides a license to COM callers, trying four sources in turn. The first is a cached license
 * file less than an hour old. The second is a license fetched from the server and stored as the
 * new cache. The third is the cached file at any age. The last is a built-in demo license. The
 * loaded license is kept in a field that the other methods read, so LoadLicense must run before
 * them.
 */
using System.Runtime.InteropServices;
using System.Windows;
using System.Reflection;
using System.IO;
using System.Net;
using System;

using com.torroria.InteropForms;
using com.torroria.UIHelper;

[ClassInterface(ClassInterfaceType.AutoDual)]
[ComVisible(true)]
public class NkLicenseManager {

    private const string LICENSE_FILE_NAME = "license.jwt";

    /// <summary>
    /// Null until LoadLicense assigns it. GetExpiration, GetVersionNewer and GetLogo dereference it
    /// without a check.
    /// </summary>
    private License license;

    public License LoadLicense() {
        bool hasInternet = true;
        // Records where the license came from. It stays "none" when only the stale cache succeeds.
        string state = "none";
        // Start time for the elapsed seconds sent with the analytics event.
        DateTime check_time = DateTime.Now;

        var file = Path.Combine(NkCoreClass.GetFolderPath_App_ApplicationData_STATIC(), LICENSE_FILE_NAME);

        if (File.Exists(file)) {
            Utils.Log("[LicenseManager] Cached: " + file);
            var fileInfo = new FileInfo(file);
            var diffInHours = DateTime.Now.Subtract(fileInfo.LastWriteTime);
            // The cache is reused without a network call only when it was written within the last
            // hour, for example 40 minutes ago.
            if (diffInHours.TotalHours < 1) {
                try {
                    license = LicenseManager.LoadLicense(file);
                    state = "cache";
                } catch(Exception) {}
            }
        }

        // On a repeat call the field may already hold an earlier license, in which case this block
        // and the stale-cache fallback are both skipped.
        if (license == null) {
            using (var wc = new WebClient2()) {
                wc.Timeout = 5000;

                try {
                    // The response goes to a temp file first, so a reply that fails to parse never
                    // overwrites the existing cache.
                    var tempFile = Path.Combine(Path.GetTempPath(), "torroria_license.jwt");

                    var url = "https://api.torroria.example/license";
                    Utils.Log("[LicenseManager] URL: " + url);
                    wc.Headers[HttpRequestHeader.ContentType] = "application/json";
                    wc.Headers[HttpRequestHeader.UserAgent] = string.Format("TorroRia/{0} (Windows; {1}; {2})", Assembly.GetExecutingAssembly().GetName().Version.ToString(), System.Environment.OSVersion.Version, RuntimeInformation.ProcessArchitecture);
                    var licenseResponse = wc.UploadString(url, LicenseManager.GetLicenseRequestJSON());

                    File.WriteAllText(tempFile, licenseResponse);
                    license = LicenseManager.LoadLicense(tempFile);
                    state = "server";

                    if (File.Exists(file)) {
                        // File.Move fails if the target exists, so the old cache is removed first.
                        File.Delete(file);
                    }
                    File.Move(tempFile, file);
                    Utils.Log("[LicenseManager] OK: " + file);
                }
                catch (WebException ex) {
                    Utils.Log("[LicenseManager] WebException.Status: " + ex.Status.ToString());
                    Utils.Log("[LicenseManager] WebException.Message: " + ex.Message);

                    // A WebException with no response means the server was never reached, which
                    // triggers the offline warning below. HTTP error replies carry a response and
                    // do not trigger it.
                    if (ex.Response == null) {
                        hasInternet = false;
                    }
                }
                catch (Exception ex) {
                    Utils.Log("[LicenseManager] Exception: " + ex.Message);
                }
            }
        }

        // This fallback ignores the cache's age, so an old license still beats the demo one.
        if (license == null) {
            if (File.Exists(file)) {
                Utils.Log("[LicenseManager] Cached: " + file);
                try {
                    license = LicenseManager.LoadLicense(file);
                }
                catch (Exception) { }
            }
        }


        if (license != null) {
            double totalseconds = Math.Round((DateTime.Now - check_time).TotalSeconds, 2);
            // Only real licenses are reported. The demo license below returns without an event.
            com.torroria.UIHelper.Analytics.SendEvent("license", new { user = license.user, owner = license.owner,  state = state, seconds = totalseconds });
            return license;
        }

        if (!hasInternet) {
            MessageBox.Show(com.torroria.UIHelper.StringsVB6._sem_conexao, "TorroRia", MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        // The demo license is stored in the field too, so the other methods work on it.
        license = new License() {
            user = "DEMO",
            owner = "TorroRia Software",
            password_disabled = true,
            modules = new License.Modules {
                num_unidades_exploracao = 3,
            }
        };

        return license;
    }

    public void ShowRequestDialog(bool valid = false) {
        var form = new LicenseRequestForm();
        form.Valid = valid;
        form.ShowDialog();
    }

    public DateTime GetExpiration() {
        // Treats the license's expires value as Unix seconds and converts it to local time.
        return DateTimeOffset.FromUnixTimeSeconds((long)license.expires).LocalDateTime;
    }

    public License.LicenseVersion GetVersionNewer() {
        if (license.version == null) {
            return null;
        }
        var currentVersion = Assembly.GetExecutingAssembly().GetName().Version;
        var licenseVersion = new Version(license.version.current);
        // Returns the license's version info only when the running assembly is strictly older than
        // the version it names.
        if (currentVersion >= licenseVersion) {
            return null;
        }
        return license.version;
    }

    public string GetLogo(string sFilePath) {
        var logo = license.logo;
        if (logo == null || logo == "") {
            return null;
        }
        if (File.Exists(sFilePath)) {
            var lastModified = File.GetLastWriteTime(sFilePath);
            // A logo file 24 hours or older is deleted, which forces a fresh download below.
            if ((DateTime.Now - lastModified).TotalHours >= 24) {
                File.Delete(sFilePath);
            }
        }
        if (!File.Exists(sFilePath)) {
            var fileNameTemp = NkCoreClass.Download(logo);
            // When the download returns null, null is returned and no file is left at sFilePath.
            if (fileNameTemp == null) {
                return null;
            }
            File.Move(fileNameTemp, sFilePath);
        }
        return sFilePath;
    }
}
