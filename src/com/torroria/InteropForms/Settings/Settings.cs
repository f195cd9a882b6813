/*
 * Loads and saves three JSON settings objects, each kept in its own file. Each Load call records
 * its path and stores the result in the matching public field. Save later writes each non-null
 * object back to the path recorded at load, with indented JSON. LoadSettings returns a default
 * instance when the file is missing, holds invalid JSON, or contains JSON null, so a loaded field
 * is never null.
 */
using com.torroria.InteropForms;
using com.torroria.UIHelper;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.Json;

namespace com.torroria.InteropForms.Settings
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class Settings
    { 
        /// <summary>
        /// These stay null until loaded; Save skips any that are null and needs the path recorded
        /// by the matching Load call.
        /// </summary>
        public SettingsApp App;
        public SettingsLoc Loc;
        public SettingsUn Un;

        private string appSettingsPath;
        private string locSettingsPath;
        private string unSettingsPath;

        public SettingsApp LoadAppSettings(string filePath)
        {
            appSettingsPath = filePath;
            App = LoadSettings<SettingsApp>(filePath);
            return App;
        }

        /// <summary>
        /// Returns the path of a "TorroRia" folder under the user's Personal folder without
        /// creating it.
        /// </summary>
        public static string GetFolderPath_App_MyDocuments_STATIC() { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "TorroRia"); }

        public SettingsLoc LoadLocSettings(string filePath)
        {
            locSettingsPath = filePath;
            Loc = LoadSettings<SettingsLoc>(filePath);
            return Loc;
        }

        public SettingsUn LoadUnSettings(string filePath)
        {
            unSettingsPath = filePath;
            Un = LoadSettings<SettingsUn>(filePath);
            return Un;
        }

        /// <summary>
        /// Only JsonException is caught and logged; read errors such as a locked file propagate to
        /// the caller. The fallback needs T to have a public parameterless constructor.
        /// </summary>
        public T LoadSettings<T>(string filePath)
        {
            if (File.Exists(filePath))
            {
                try
                {
                    T settings = JsonSerializer.Deserialize<T>(File.ReadAllText(filePath));
                    // A file containing the JSON literal null deserializes to null and falls
                    // through to the default instance.
                    if (settings != null) return settings;
                }
                catch (JsonException jex)
                {
                    Utils.Log("[Settings] JsonException.Message:" + jex.Message + " File:" + filePath);
                }
            }

            return Activator.CreateInstance<T>();
        }

        public void Save()
        {
            // Indented output keeps the files readable; each object overwrites its whole file.
            var options = new JsonSerializerOptions() { WriteIndented = true };

            if (App != null)
                File.WriteAllText(appSettingsPath, JsonSerializer.Serialize(App, options));

            if (Loc != null)
                File.WriteAllText(locSettingsPath, JsonSerializer.Serialize(Loc, options));

            if (Un != null)
                File.WriteAllText(unSettingsPath, JsonSerializer.Serialize(Un, options));
        }
    }
}
