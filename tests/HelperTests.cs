/*
 * Exercises the UI helper library: resource strings, natural ordering, building and loading
 * licence data, background analytics that must log instead of throwing, and the Utils log file and
 * reflection helper. Utils.LogFile is static, so each test that reads the log first points it at
 * its own temporary file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Threading;
using com.torroria.UIHelper;
using Jose;
using Xunit;

namespace TorroRia.Tests
{
    public class HelperTests
    {
        [Fact]
        public void LocalisedTextComesFromTheResources()
        {
            Assert.Equal("Open", StringsVB6._abrir);
            // A missing key comes back as null instead of throwing.
            Assert.Equal("{0} ago", StringsVB6.ResourceManager.GetString("_humanizer_past"));
            Assert.Null(StringsVB6.ResourceManager.GetString("_no_such_key"));
            // The two true flags let the set be created on demand and fall back to parent
            // cultures.
            var set = StringsVB6.ResourceManager.GetResourceSet(System.Globalization.CultureInfo.CurrentUICulture, true, true);
            Assert.Equal("Nutrient ratio", set.GetString("_enum_ConstraintType_RELACAO_NUTRIENTES"));
        }

        [Fact]
        public void EveryResourceKeyHasAText()
        {
            var keys = typeof(StringsVB6).GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static).Where(p => p.PropertyType == typeof(string)).ToList();
            // The number of string properties is pinned, so adding or removing a resource means
            // changing it here.
            Assert.Equal(928, keys.Count);
            Assert.Empty(keys.Where(p => string.IsNullOrEmpty((string)p.GetValue(null))).Select(p => p.Name));
        }

        [Fact]
        public void NaturalOrderComparesNumbersByValue()
        {
            var items = new[] { "item10", "A.10", "Item2", "A.9", "b" };
            // Digit runs compare by value, so 9 sorts before 10, and letters ignore case.
            // Descending reverses the whole order.
            Assert.Equal(new[] { "A.9", "A.10", "b", "Item2", "item10" }, items.OrderBy(s => s, new NaturalStringComparer()));
            Assert.Equal(new[] { "item10", "Item2", "b", "A.10", "A.9" }, items.OrderBy(s => s, new NaturalStringComparer(ListSortDirection.Descending)));
            Assert.Equal(0, new NaturalStringComparer().Compare("ABC", "abc"));
            // "Óleo" sorts between "Milho" and "Zinco", so an accented letter compares by its base
            // letter and not by its code point after Z.
            Assert.Equal(new[] { "Milho", "Óleo de soja", "Zinco" }, new[] { "Zinco", "Óleo de soja", "Milho" }.OrderBy(s => s, new NaturalStringComparer()));
        }

        [Fact]
        public void LicenceRequestCarriesTheUserContext()
        {
            var json = LicenseManager.GetLicenseRequestJSON();
            var request = JsonSerializer.Deserialize<Dictionary<string, string>>(json);

            // This machine has no WMI, so only the user context is left.
            Assert.Equal(new[] { "Context.UserDomain", "Context.UserName" }, request.Keys);
            Assert.Equal(Environment.UserName, request["Context.UserName"]);
            // GetLicenseRequest is the Base64 of the ASCII bytes of that same JSON.
            Assert.Equal(json, Encoding.ASCII.GetString(Convert.FromBase64String(LicenseManager.GetLicenseRequest())));
        }

        [Fact]
        public void LicenceFileCheckRefusesForeignTokens()
        {
            // A missing licence file gives null, not an exception.
            Assert.Null(LicenseManager.LoadLicense(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".jwt")));

            var claims = new Dictionary<string, object>
            {
                { "license", new Dictionary<string, object> { { "user", "X" }, { "machine", new Dictionary<string, string> { { "Context.UserName", Environment.UserName } } } } }
            };
            var file = Path.GetTempFileName();
            // The token is signed with a freshly made RSA key. LoadLicense cannot verify it and
            // throws, even though the claims name the current user.
            using (var foreignKey = RSA.Create(2048))
                File.WriteAllText(file, JWT.Encode(claims, foreignKey, JwsAlgorithm.RS256));

            Assert.ThrowsAny<Exception>(() => LicenseManager.LoadLicense(file));
        }

        [Fact]
        public void AnalyticsFailuresAreLoggedNotThrown()
        {
            // A fresh log file means only this test's lines are counted.
            Utils.LogFile = Path.GetTempFileName();

            Analytics.SessionBegin();
            Analytics.TrackView("Main");
            Analytics.TrackEvent("Solve", "Optimization");
            Analytics.TrackTimedEvent("Solve", TimeSpan.FromSeconds(1.234));
            Analytics.TrackCrash("boom", "System.Exception", "at X", false);
            Analytics.SessionEnd();

            var lines = new string[0];
            // Analytics reports its failures in the background. The loop polls every 100 ms, for
            // at most about 10 s, until five of the six calls have logged a failure.
            for (var i = 0; i < 100 && lines.Count(l => l.Contains("[Analytics] WebException.Message")) < 5; i++)
            {
                Thread.Sleep(100);
                lines = File.ReadAllLines(Utils.LogFile);
            }
            Assert.True(lines.Count(l => l.Contains("[Analytics] WebException.Message")) >= 5, string.Join("\n", lines));
        }

        [Fact]
        public void UtilsLogsAndListsMembers()
        {
            Utils.LogFile = Path.GetTempFileName();
            Utils.Log("first");
            Utils.Log("second");
            var lines = File.ReadAllLines(Utils.LogFile);
            Assert.Equal(2, lines.Length);
            Assert.EndsWith(" second", lines[1]);
            // Each line starts with a timestamp whose first space-separated part parses as a date,
            // followed by a space and the message.
            Assert.True(DateTime.TryParse(lines[0].Split(' ')[0], out _));

            // ObjectToDictionary maps public property names to their values.
            var dict = Utils.ObjectToDictionary(new com.torroria.domain.Formula { Id = "F", Observacoes = "obs" });
            Assert.Equal("obs", dict["Observacoes"]);
            Assert.Equal("F", dict["Id"]);
        }
    }
}
