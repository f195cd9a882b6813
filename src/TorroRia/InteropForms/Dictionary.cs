namespace TorroRia.InteropForms
{
    using System;
    using System.Runtime.InteropServices;
    using System.IO;
    using System.Text.Json;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.Json.Serialization;
    using System.Runtime.CompilerServices;

    /// <summary>  
    /// COM-accessible dictionary that stores key-value pairs.  
    /// Provides methods for adding, retrieving and deleting entries,   
    /// and for saving to and loading from JSON files.  
    /// </summary>  
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class Dictionary : IEnumerable
    {
        // The internal dictionary maps string keys to values of any type.
        private Dictionary<string, object> _dictionary;

        // Internal access to the underlying dictionary.
        internal Dictionary<string, object> InnerDictionary { get { return _dictionary; } }

        // Parameterless constructor initializes the dictionary.
        public Dictionary()
        {
            // Keys are compared with the default ordinal, case-sensitive string comparer, so
            // "Name" and "name" are separate entries.
            _dictionary = new Dictionary<string, object>();
        }

        // Returns the number of key/value pairs in the dictionary.
        public Int32 Count
        {
            get { return _dictionary.Count; }
        }

        // Returns an array of all key names.
        public String[] Keys
        {
            // Returns a copy, so later Add or Remove calls do not change an array the caller
            // already holds.
            get { return _dictionary.Keys.ToArray(); }
        }

        /// <summary>
        /// Same keys as Keys, wrapped in a StringArray for callers that need that type rather than
        /// a raw array.
        /// </summary>
        public StringArray Keys_StringArray
        {
            get { return new StringArray { Value = _dictionary.Keys.ToArray() }; }
        }

        // Returns an array of all values. (Because COM expects Variant types for dynamic values,
        // you can keep this as object[] to preserve the dynamic nature on the COM side.)
        public object[] Items
        {
            get { return _dictionary.Values.ToArray(); }
        }

        // Add a new key with its dynamically typed value.
        public void Add(string key, object value)
        {
            // Throws ArgumentException when the key already exists; use Set to overwrite instead.
            _dictionary.Add(key, value);
        }

        /// <summary>
        /// Inserts or overwrites without throwing, unlike Add.
        /// </summary>
        public void Set(string key, object value)
        {
            _dictionary[key] = value;
        }

        // Return the key at a particular index.
        public String Key(Int32 index)
        {
            // ElementAt walks the entries from the start on every call, so looping by index costs
            // O(n²); an index outside 0..Count-1 throws.
            return _dictionary.ElementAt(index).Key;
        }

        // Return the value at a particular index.
        public Object Value(int index)
        {
            return _dictionary.ElementAt(index).Value;
        }

        // Return the value of a key, or a default if the key is missing.
        public Object Item(String key, Object defaultValue = null)
        {
            // A missing key returns defaultValue and does not store it, unlike cSettings, which
            // writes the default back.
            if (!_dictionary.ContainsKey(key))
            {
                return defaultValue;
            }
            return _dictionary[key];
        }

        // Check if a key exists in the dictionary.
        public Boolean Exists(String key)
        {
            return _dictionary.ContainsKey(key);
        }

        // Remove the specified key.
        public void Remove(String key)
        {
            _dictionary.Remove(key);
        }

        // Remove all key/value pairs.
        public void RemoveAll()
        {
            _dictionary.Clear();
        }

        // Enumerate the dictionary.
        public IEnumerator GetEnumerator()
        {
            // Yields KeyValuePair<string, object> entries, not bare keys.
            return _dictionary.GetEnumerator();
        }

        /// <summary>  
        /// Saves the dictionary to a JSON file at the specified path with proper formatting.  
        /// </summary>  
        /// <param name="filePath">The full path where the JSON file should be saved</param>  
        public void Save(string filePath)
        {
            var options = new JsonSerializerOptions { WriteIndented = true };
            string jsonString = JsonSerializer.Serialize(_dictionary, options);
            File.WriteAllText(filePath, jsonString);
        }

        /// <summary>  
        /// Loads dictionary data from a JSON file at the specified path.  
        /// </summary>  
        /// <param name="filePath">The full path to the JSON file to load</param>  
        public void Load(string filePath)
        {
            string jsonString = File.ReadAllText(filePath);
            // This replaces the whole dictionary, so any prior entries are lost, and a file holding
            // "null" leaves _dictionary null. Each value comes back as the plain value Save wrote:
            // a string, a number as double, a boolean or null.
            _dictionary = JsonSerializer.Deserialize<Dictionary<string, object>>(jsonString);
            foreach (var key in _dictionary?.Keys.ToList() ?? new List<string>())
            {
                if (_dictionary[key] is JsonElement e)
                    _dictionary[key] = e.ValueKind == JsonValueKind.String ? e.GetString()
                        : e.ValueKind == JsonValueKind.Number ? e.GetDouble()
                        : e.ValueKind == JsonValueKind.True || e.ValueKind == JsonValueKind.False ? e.GetBoolean()
                        : (object)e;
            }
        }
    }
}
