/*
 * In-memory registry of domain objects, with one string-keyed dictionary per registered type
 * shared statically by every Storage instance. Objects enter through Add, which Base's Id setter
 * calls. Save writes and Load reads only types given a file name. Load must run first, because it
 * sets the folder Save writes to. A separate per-instance SearchList holds name and id entries for
 * text search.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.Json;
using com.torroria.domain.Abstract;

[assembly: CLSCompliant(true)]
namespace com.torroria.domain
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class Storage
    {
        private string path;

        /// <summary>
        /// Only types listed here are persisted, each to its own JSON file.
        /// </summary>
        private static readonly Dictionary<Type, string> CollectionsFileMapping = new Dictionary<Type, string>();
        /// <summary>
        /// Maps each registered type to its Dictionary&lt;string, T&gt;, reached here through the
        /// non-generic IDictionary.
        /// </summary>
        private static readonly Dictionary<Type, IDictionary> Collections = new Dictionary<Type, IDictionary>();
        
        static Storage()
        {
            AddType<GrupoAfinidade>();
            AddType<GrupoAlimentar>();
            AddType<MateriaPrima>();
            AddType<PrecosLista>();
            AddType<Nutriente>();
            AddType<Problema>();
            AddType<Familia>();
            
            AddType<Operacao>(fileName: "operacoes.json");
            AddType<Balanca>(fileName: "balancas.json");
            AddType<Especie>(fileName:  "especies.json");
            AddType<Moeda>(fileName: "moedas.json");
        }

        private static void AddType<T>(string fileName = null)
        {
            var collection = new Dictionary<string, T>();
            // Registering the same type twice throws, since Dictionary.Add rejects duplicate keys.
            Collections.Add(typeof(T), collection);
            if (fileName != null)
            {
                CollectionsFileMapping.Add(typeof(T), fileName);
            }
        }
        
        /// <summary>
        /// An unregistered T throws KeyNotFoundException. A missing id reads as null through the
        /// IDictionary indexer, so the cast throws when T is a value type.
        /// </summary>
        public static T Get<T>(string id)
        {
            return (T)Collections[typeof(T)][id];
        }
        
        public static IEnumerable<T> GetAll<T>()
        {
            return (IEnumerable<T>)Collections[typeof(T)].Values;
        }
        
        public static bool Exists<T>(string id)
        {
            return Collections[typeof(T)].Contains(id);
        }
        
        public static void Clear<T>()
        {
            Collections[typeof(T)].Clear();
        }
        
        /// <summary>
        /// The resource only selects the collection by its runtime type, and a missing id returns
        /// null.
        /// </summary>
        public Base GetById(Base resource, string id)
        {
            Type type = resource.GetType();
            return (Base)Collections[type][id];
        }
        
        public String GetName(Base resource, string id)
        {
            if (string.IsNullOrEmpty(id))
            {
                return null;
            }
            
            Base item = GetById(resource, id);
            return item?.Name;
        }
        
        public Base[] GetArray(Base resource)
        {
            if (resource == null)
            {
                return new Base[0];
            }
            
            Type type = resource.GetType();
            // Works because the values of a Dictionary<string, T> are an IEnumerable<T>, which
            // covariance lets be read as IEnumerable<Base> when T derives from Base.
            return ((IEnumerable<Base>)Collections[type].Values).ToArray();
        }
        
        public bool Exists(Base resource, string id)
        {
            Type type = resource.GetType();
            return Collections[type].Contains(id);
        }
        
        public void ClearCollection(Base resource)
        {
            Type type = resource.GetType();
            Collections[type].Clear();
        }
        
        /// <summary>
        /// Empties every collection but leaves SearchList untouched.
        /// </summary>
        public void Clear()
        {
            foreach (var kvp in Collections)
            {
                kvp.Value.Clear();
            }
        }
        
        public static void Add(Base item)
        {
            // Uses the exact runtime type, so a subclass of a registered type is skipped. An
            // existing entry with the same id is replaced.
            var type = item.GetType();
            if (!Collections.ContainsKey(type)) return;
            if (item.Id == null) return;
            Collections[type][item.Id] = item;
        }
        
        /// <summary>
        /// Overwrites each mapped file with an indented JSON array of that collection's values, in
        /// the folder set by Load.
        /// </summary>
        public void Save()
        {
            var options = new JsonSerializerOptions { WriteIndented = true };
            foreach (var kvp in Collections)
            {
                if (!CollectionsFileMapping.ContainsKey(kvp.Key))
                {
                    continue;
                }
                
                File.WriteAllText(Path.Combine(path, CollectionsFileMapping[kvp.Key]), JsonSerializer.Serialize(kvp.Value.Values, options));
            }
        }
        
        public void Load(string dataPath)
        {
            path = dataPath;

            foreach (var kvp in Collections)
            {
                if (!CollectionsFileMapping.ContainsKey(kvp.Key))
                {
                    continue;
                }
                
                var filePath = Path.Combine(dataPath, CollectionsFileMapping[kvp.Key]);
                // Missing files are skipped, which leaves that collection as it was.
                if (!File.Exists(filePath)) continue;
                
                var json = File.ReadAllText(filePath);
                var type = typeof(List<>).MakeGenericType(kvp.Key);
                // The returned list is discarded. Entries reach the collections as a side effect
                // of deserialization, such as Base's Id setter calling Add.
                JsonSerializer.Deserialize(json, type);
            }
        }

        public List<SearchItem> SearchList = new List<SearchItem>();

        public enum DomainTypes
        {
            Formula = 0,
            Problema = 1,
            Nutriente = 2,
            MateriaPrima = 3,
            UnProd = 4,
            ListaPrecos = 5
        }

        [ClassInterface(ClassInterfaceType.AutoDual)]
        [ComVisible(true)]
        public class SearchItem
        {
            public DomainTypes DomainType { get; set; }

            public string Name { get; set; }

            public string Id { get; set; }
        }

        public void SearchAdd(DomainTypes domainType, string name, string id)
        {
            SearchList.Add(new SearchItem
            {
                DomainType = domainType,
                Name = name,
                Id = id
            });
        }

        public void SearchAdd(SearchItem item)
        {
            SearchList.Add(item);
        }

        public void SearchClear()
        {
            SearchList.Clear();
        }

        public void SearchClearType(DomainTypes domainType)
        {
            // Builds a new list rather than removing items in place.
            SearchList = SearchList.Where(item => item.DomainType != domainType).ToList();
        }

        public IEnumerable<SearchItem> Search(string query)
        {
            // Matches a case-insensitive substring in Name or Id after trimming the query. A null
            // query, Name or Id throws.
            query = query.Trim().ToLower();
            return SearchList.Where(item => item.Name.ToLower().Contains(query) || item.Id.ToLower().Contains(query));
        }
    }
}
