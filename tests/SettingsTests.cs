/*
 * Round-trip tests for the settings layer. Each test writes values through one object, saves to a
 * file in a fresh temporary directory, then reads them back through a new instance and checks what
 * returns. The first test points XDG_CONFIG_HOME at such a directory so the core class reads a
 * prepared per-user file. The other tests cover the app, location and un stores that one Settings
 * object loads and saves together, the path-based cSettings store, and Dictionary's JSON file.
 */
using System;
using System.IO;
using System.Text.Json;
using com.torroria.InteropForms;
using com.torroria.InteropForms.Settings;
using TorroRia.InteropForms;
using Xunit;

namespace TorroRia.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Every call creates its own GUID-named directory, so no two tests share a file, even when
        /// run in parallel; the directories are left behind afterwards.
        /// </summary>
        static string TempFile(string name)
        {
            var dir = Path.Combine(Path.GetTempPath(), "torroria-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        [Fact]
        public void CoreClassLoadsThePerUserSettings()
        {
            // The directory becomes the config home, so NkCoreClass reads the settings.json
            // written below instead of the real user's settings.
            var home = Path.GetDirectoryName(TempFile("x"));
            // Environment variables are process-wide, so the previous value is kept and restored
            // in finally to stop it leaking into other tests.
            var old = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            try
            {
                Directory.CreateDirectory(Path.Combine(home, "TorroRia"));
                File.WriteAllText(Path.Combine(home, "TorroRia", "settings.json"), "{\"FontName\":\"Arial\",\"LocsRecent_29\":{\"Value\":[\"/data/a.nkm\"]}}");

                var nk = new NkCoreClass();

                Assert.Equal("Arial", nk.settings.App.FontName);
                Assert.Equal(new[] { "/data/a.nkm" }, nk.settings.App.LocsRecent.Value);
            }
            finally { Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", old); }
        }

        [Fact]
        public void AppLocAndUnSettingsSaveAndLoad()
        {
            string appPath = TempFile("settings.json"), locPath = TempFile("loc.json"), unPath = TempFile("un.json");
            var settings = new Settings();
            var app = settings.LoadAppSettings(appPath);
            var loc = settings.LoadLocSettings(locPath);
            var un = settings.LoadUnSettings(unPath);
            // Twelve adds and then a repeat of /loc5 must leave ten entries, newest first, with
            // /loc5 moved to the front rather than added twice: /loc5, /loc11, /loc10 and so on.
            for (var i = 0; i < 12; i++) app.LocsRecent_Add("/loc" + i);
            app.LocsRecent_Add("/loc5");
            app.LocsGet("/loc5").ConvNut = "N";
            app.Form_ArracPG_IncrementoLeite_update(0, -8);
            loc.BackupFrequency = SettingsLoc.BackupFrequencyEnum.WEEKLY;
            un.BooleanSet("FormulaList", "mnuEncodingANSI", true);
            un.StringSet("F", "k", "v");
            un.DoubleSet("F", "d", 1.5);
            un.IntegerSet("F", "i", 3);
            un.StringArraySet("F", "a", new StringArray(new[] { "x" }));
            // A single Save on the Settings object writes all three stores, each to the path it
            // was loaded from.
            settings.Save();

            var back = new Settings();
            var app2 = back.LoadAppSettings(appPath);
            var loc2 = back.LoadLocSettings(locPath);
            var un2 = back.LoadUnSettings(unPath);

            Assert.Equal(10, app2.LocsRecent.Count());
            Assert.Equal("/loc5", app2.LocsRecent.Get(0));
            Assert.Equal("/loc11", app2.LocsRecent.Get(1));
            Assert.Equal("N", app2.LocsGet("/loc5").ConvNut);
            Assert.Equal(-8, app2.Form_ArracPG_IncrementoLeite[0]);
            Assert.Equal(SettingsLoc.BackupFrequencyEnum.WEEKLY, loc2.BackupFrequency);
            // The entry set under form "FormulaList" and key "mnuEncodingANSI" reads back through
            // the typed property, and a flag that was never set reads false.
            Assert.True(un2.FORM_FormulaList_mnuEncodingANSI);
            Assert.False(un2.FORM_FormulaList_mnuUnitExportPercent);
            Assert.Equal("v", un2.StringGet("F", "k", null));
            Assert.Equal(1.5, un2.DoubleGet("F", "d", 0));
            Assert.Equal(3, un2.IntegerGet("F", "i", 0));
            Assert.Equal(7, un2.IntegerGet("F", "missing", 7));
            Assert.Equal("x", un2.StringArrayGet("F", "a").Get(0));

            // After the file is overwritten with invalid JSON, loading must fall back to defaults,
            // with BackupFrequency ALWAYS, instead of throwing.
            File.WriteAllText(locPath, "{ broken");
            Assert.Equal(SettingsLoc.BackupFrequencyEnum.ALWAYS, new Settings().LoadLocSettings(locPath).BackupFrequency);
        }

        [Fact]
        public void CSettingsKeepsTypedValuesInNestedLevels()
        {
            var file = TempFile("c.json");
            var c = new cSettings();
            c.Init(file);
            Assert.Equal(5, c.ValueInt("n", 5));
            // Moves into the nested level forms/main, so the following Add, Value and Rename calls
            // act there until ResetSubPath.
            c.SetSubPath("forms", "main");
            c.Add("title", "Main");
            Assert.True(c.ValueBoolean("visible", true));
            var when = new DateTime(2026, 1, 2, 3, 4, 5, DateTimeKind.Utc);
            Assert.Equal(when, c.ValueDate("opened", when));
            c.Add("list", new[] { "a", "b" });
            // After the rename and the add-then-delete of "gone", the level holds caption, list,
            // opened and visible.
            c.Rename("title", "caption");
            c.Add("gone", 1);
            c.Del("gone");
            c.ResetSubPath();
            c.Save();

            var back = new cSettings();
            back.Init(file);
            Assert.Equal(5, back.ValueInt("n", 0));
            // Keys with a path lists a nested level without moving, while SetSubPath called one
            // step at a time descends from the current level and reaches the same place as
            // SetSubPath("forms", "main").
            Assert.Equal(new[] { "main" }, back.Keys("forms"));
            back.SetSubPath("forms");
            Assert.Equal(new[] { "main" }, back.Keys());
            back.SetSubPath("main");
            Assert.Equal(new[] { "caption", "list", "opened", "visible" }, back.KeysSorted());
            Assert.Equal("Main", back.ValueString("caption", "x"));
            // A UTC DateTime must come back equal to the one stored.
            Assert.Equal(when, back.ValueDate("opened", DateTime.MinValue));
            Assert.Equal(new[] { "a", "b" }, back.ValueArrayString("list"));
            // A missing array key yields an empty array, not null.
            Assert.Empty(back.ValueArrayString("none"));

            // Init on a missing file starts an empty store.
            back.Init(TempFile("missing.json"));
            Assert.Empty(back.Keys());
        }

        [Fact]
        public void DictionarySavesAndLoadsJson()
        {
            var d = new Dictionary();
            d.Add("N1", "Protein");
            // Set replaces an existing value, whereas Add on a key that already exists throws.
            d.Set("N1", "Crude protein");
            d.Add("N2", 3);
            Assert.Throws<ArgumentException>(() => d.Add("N2", 4));
            Assert.Equal("none", d.Item("N3", "none"));
            // Keys come back in insertion order.
            Assert.Equal(new[] { "N1", "N2" }, d.Keys_StringArray.Value);
            d.Add("On", true);
            var file = TempFile("d.json");
            d.Save(file);

            var back = new Dictionary();
            back.Load(file);

            // Three entries: N1, N2 and On.
            Assert.Equal(3, back.Count);
            Assert.Equal("Crude protein", back.Item("N1"));
            Assert.Equal("N2", back.Key(1));
            // The integer 3 that was added is compared as 3.0 after the JSON round trip.
            Assert.Equal(3.0, back.Value(1));
            Assert.Equal(true, back.Item("On"));
        }
    }
}
