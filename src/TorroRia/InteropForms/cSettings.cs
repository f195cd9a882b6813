/*
 * Keeps settings in a JSON file for COM callers. Init loads the file into a root dictionary and
 * makes it the current node. SetSubPath moves the current node down into nested objects, and
 * ResetSubPath returns it to the root. Writes and typed reads act on the current node, and the
 * readers store the default for any missing key. Save writes the whole root back to the file given
 * to Init. Init must run first, since every other call uses dic.
 */
namespace TorroRia.InteropForms
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text.Json;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text.Json.Serialization;

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class cSettings
    {
        /// <summary>
        /// The current node is either dicRoot or a dictionary nested inside it, so edits under a
        /// sub path are part of what Save writes.
        /// </summary>
        private Dictionary<string, object> dic;
        private Dictionary<string, object> dicRoot;
        private string filePath = "";

        public void Init(string file)
        {
            this.filePath = file;
            this.dicRoot = this.LoadFile(file);
            this.dic = this.dicRoot;
        }

        public void SetSubPath(string leaf1, string leaf2 = null)
        {
            // Null leaves are skipped, so one or two levels are walked. The walk starts from the
            // current node, not the root, so repeated calls nest deeper.
            string[] leafs = { leaf1, leaf2 };
            Dictionary<string, object> currentDic = dic;
            foreach (var leaf in leafs.Where(leaf => leaf != null))
            {
                if (!currentDic.ContainsKey(leaf))
                {
                    currentDic[leaf] = new Dictionary<string, object>();
                }
                // Objects loaded from the file arrive as JsonElement, and this replaces them in
                // the tree so the cast below works. A leaf holding a non-object value, such as a
                // number, makes this deserialize throw.
                if (currentDic[leaf] is JsonElement elem) {
                    currentDic[leaf] = JsonSerializer.Deserialize<Dictionary<string, object>>(elem);
                }

                currentDic = (Dictionary<string, object>)currentDic[leaf];
            }
            dic = currentDic;
        }
        
        public void ResetSubPath()
        {
            this.dic = this.dicRoot;
        }

        public void Add(string key, object value)
        {
            // Storing values as JsonElement matches what the loader produces, so the typed readers
            // treat new and loaded values alike. An existing key is overwritten.
            this.dic[key] = JsonSerializer.SerializeToElement(value);
        }

        public void Del(string key)
        {
            if (this.dic.ContainsKey(key))
            {
                this.dic.Remove(key);
            }
        }

        public void Rename(string keySource, string keyDestination)
        {
            if (this.dic.ContainsKey(keySource))
            {
                // Any existing value under the destination key is replaced. A missing source key
                // leaves everything unchanged.
                this.dic[keyDestination] = this.dic[keySource];
                this.Del(keySource);
            }
        }

        public string ValueString(string key, object defaultValue)
        {
            // GetString throws InvalidOperationException when the stored element is neither a JSON
            // string nor null. A null default is stored as JSON null, and reading it returns null.
            return this.Value(key, defaultValue).GetString();
        }

        /// <summary>
        /// A missing key gets the default stored before it is read, so a later Save writes that
        /// default to the file.
        /// </summary>
        private JsonElement Value(string key, object defaultValue)
        {
            if (!this.dic.ContainsKey(key))
            {
                this.Add(key, defaultValue);
            }
            return (JsonElement)this.dic[key];
        }

        public int ValueInt(string key, int defaultValue)
        {
            // Only a JSON number that fits in an int is accepted, so a stored value of 3.5 or "3"
            // throws.
            return this.Value(key, defaultValue).GetInt32();
        }

        public DateTime ValueDate(string key, DateTime defaultValue)
        {
            // Dates are stored as whole seconds since the Unix epoch. The default is converted to
            // UTC and truncated by the long cast, so a default 90.7 seconds after the epoch stores
            // 90. The result always comes back as a UTC DateTime.
            var stored = this.Value(key, (long)(defaultValue.ToUniversalTime() - Epoch).TotalSeconds);
            return FromUnixTime(stored.GetInt64());
        }

        public bool ValueBoolean(string key, bool defaultValue)
        {
            // GetBoolean throws unless the stored element is JSON true or false.
            return this.Value(key, defaultValue).GetBoolean();
        }

        public string[] ValueArrayString(string key)
        {
            // Unlike the scalar readers, a missing key returns an empty array here without storing
            // anything.
            if (!this.dic.ContainsKey(key))
            {
                return new string[0];
            }
            return JsonSerializer.Deserialize<string[]>(dic[key].ToString());
        }

        public string[] Keys(string key = null)
        {
            Dictionary<string, object> subdic = dic;
            if (key != null)
            {
                if (!dic.ContainsKey(key))
                {
                    return new string[0];
                }
                // A child loaded from the file is still a JsonElement: it is converted in place,
                // as SetSubPath does.
                if (subdic[key] is JsonElement elem)
                    subdic[key] = JsonSerializer.Deserialize<Dictionary<string, object>>(elem);
                subdic = (Dictionary<string, object>)subdic[key];
            }

            // Keys come back in the dictionary's enumeration order, and KeysSorted orders them
            // with the default string comparer.
            return subdic.Keys.ToArray();
        }

        public string[] KeysSorted(string key = null)
        {
            return Keys(key).OrderBy(p => p).ToArray();
        }

        public void Save()
        {
            // Before Init, dicRoot is null and nothing is written.
            if (this.dicRoot != null)
            {
                var options = new JsonSerializerOptions { WriteIndented = true };
                string jsonString = JsonSerializer.Serialize(this.dicRoot, options);
                File.WriteAllText(filePath, jsonString);
            }
        }

        private Dictionary<string, object> LoadFile(string filePath)
        {
            // A missing or unparsable file gives an empty store, whatever an earlier Init loaded.
            this.dic = null;
            if (File.Exists(filePath))
            {
                string jsonString;
                try
                {
                    jsonString = File.ReadAllText(filePath);
                    // JSON null in the file also deserializes to null and is replaced by an empty
                    // dictionary below.
                    this.dic = JsonSerializer.Deserialize<Dictionary<string, object>>(jsonString);
                }
                catch (JsonException ex)
                {
                    com.torroria.UIHelper.Utils.Log("[cSettings] JsonException.Message:" + ex.Message + " File:" + filePath);
                }
            }

            if (this.dic == null)
            {
                this.dic = new Dictionary<string, object>();
            }
            return this.dic;
        }

        /// <summary>
        /// ValueDate uses the same UTC epoch both to write the seconds and, through FromUnixTime,
        /// to read them back.
        /// </summary>
        private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        private DateTime FromUnixTime(double d)
        {
            return Epoch.AddSeconds(d);
        }

    }
}
