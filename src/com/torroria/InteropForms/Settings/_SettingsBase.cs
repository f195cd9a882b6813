/*
 * Gives every settings class five typed stores (string, bool, int, double and StringArray), each
 * addressed by a form name and a key joined with a dot. Each Get returns the stored value, or the
 * caller's default without storing it, and each Set adds or overwrites an entry. The dictionaries
 * are public properties, so they are serialized with the derived class, but they are hidden from
 * COM. COM callers therefore reach them only through these methods.
 */
using com.torroria.InteropForms;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace com.torroria.InteropForms.Settings
{
    public abstract class _SettingsBase
    {
        [ComVisible(false)]
        public Dictionary<string, string> FormString { get; set; } = new Dictionary<string, string>();
        /// <summary>
        /// "FormulaList" with "mnuEncodingANSI" gives "FormulaList.mnuEncodingANSI". Because dots
        /// are not escaped, ("a.b","c") and ("a","b.c") map to the same key.
        /// </summary>
        private string BuildKey(string form, string key) { return form + "." + key; }

        /// <summary>
        /// Lookup is case-sensitive. A missing key returns the default without adding it, so two
        /// calls with different defaults can return different values until StringSet runs.
        /// </summary>
        public string StringGet(string form, string key, string defaulValue)
        {
            key = BuildKey(form, key);
            if (FormString.ContainsKey(key))
            {
                return FormString[key];
            }

            return defaulValue;
        }

        public void StringSet(string form, string key, string value)
        {
            key = BuildKey(form, key);
            // Indexer assignment adds a new key or replaces the value already stored.
            FormString[key] = value;
        }


        [ComVisible(false)]
        public Dictionary<string, bool> FormBoolean { get; set; } = new Dictionary<string, bool>();
        /// <summary>
        /// The same lookup as StringGet, against the separate bool store, so the same key can hold
        /// one value in each typed store.
        /// </summary>
        public bool BooleanGet(string form, string key, bool defaulValue)
        {
            key = BuildKey(form, key);
            if (FormBoolean.ContainsKey(key))
            {
                return FormBoolean[key];
            }

            return defaulValue;
        }

        public void BooleanSet(string form, string key, bool value)
        {
            key = BuildKey(form, key);
            FormBoolean[key] = value;
        }

        [ComVisible(false)]
        public Dictionary<string, int> FormInt { get; set; } = new Dictionary<string, int>();
        public int IntegerGet(string form, string key, int defaulValue)
        {
            key = BuildKey(form, key);
            if (FormInt.ContainsKey(key))
            {
                return FormInt[key];
            }

            return defaulValue;
        }

        public void IntegerSet(string form, string key, int value)
        {
            key = BuildKey(form, key);
            FormInt[key] = value;
        }

        [ComVisible(false)]
        public Dictionary<string, double> FormDouble { get; set; } = new Dictionary<string, double>();
        public double DoubleGet(string form, string key, double defaulValue)
        {
            key = BuildKey(form, key);
            if (FormDouble.ContainsKey(key))
            {
                return FormDouble[key];
            }

            return defaulValue;
        }

        public void DoubleSet(string form, string key, double value)
        {
            key = BuildKey(form, key);
            FormDouble[key] = value;
        }

        [ComVisible(false)]
        public Dictionary<string, StringArray> FormStringArray { get; set; } = new Dictionary<string, StringArray>();
        /// <summary>
        /// The default is null, so callers that omit it must handle a null result.
        /// </summary>
        public StringArray StringArrayGet(string form, string key, StringArray defaulValue = null)
        {
            key = BuildKey(form, key);
            if (FormStringArray.ContainsKey(key))
            {
                return FormStringArray[key];
            }

            return defaulValue;
        }

        public void StringArraySet(string form, string key, StringArray value)
        {
            key = BuildKey(form, key);
            // Overwrites any earlier array stored under the same form and key.
            FormStringArray[key] = value;
        }
    }
}
