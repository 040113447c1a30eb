// Stand-in for System.Management (WMI, a Windows service; see README). The searcher finds no objects,
// so every serial port falls back to its own name as its caption.
using System.Collections;
using System.Collections.Generic;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        public ManagementObjectSearcher(string queryString) { }
        public ManagementObjectCollection Get() => new ManagementObjectCollection();
        public void Dispose() { }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        public IEnumerator GetEnumerator() => new List<ManagementBaseObject>().GetEnumerator();
        public void Dispose() { }
    }

    public class ManagementBaseObject
    {
        public object this[string propertyName] => null;
    }
}
