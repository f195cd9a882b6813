// Stand-in for WMI (System.Management) on a machine that has none: the searcher and result types
// that the library uses. Every query answers with no instances.
using System.Collections;
using System.Collections.Generic;

namespace System.Management
{
    /// <summary>
    /// Query strings are ignored and Get always returns an empty collection, whereas
    /// System.Management runs the query and returns the matching instances.
    /// </summary>
    public class ManagementObjectSearcher : IDisposable
    {
        public ManagementObjectSearcher(string queryString)
        {
        }

        public ManagementObjectSearcher(string scope, string queryString)
        {
        }

        public ManagementObjectCollection Get()
        {
            return new ManagementObjectCollection(new List<ManagementBaseObject>());
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementBaseObject> items;

        internal ManagementObjectCollection(List<ManagementBaseObject> items)
        {
            this.items = items;
        }

        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }

    public class ManagementBaseObject
    {
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

        public object this[string propertyName] => properties.TryGetValue(propertyName, out var v) ? v : null;
    }

    public class ManagementObject : ManagementBaseObject
    {
    }

    public class ManagementException : Exception
    {
    }
}
