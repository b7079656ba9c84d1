// Stand-in for WMI (System.Management): Mono's System.Management throws NotImplementedException.
// Only the members RegisterForm calls, answering its two queries from this machine's own
// system files (/sys): the connected network adapters' MAC addresses, and the disks' device ids.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace System.Management
{
    public class ManagementObject
    {
        public PropertyDataCollection Properties { get; } = new PropertyDataCollection();

        public object this[string propertyName] => Properties[propertyName].Value;
    }

    public class PropertyData
    {
        public object Value { get; internal set; }
    }

    public class PropertyDataCollection
    {
        readonly Dictionary<string, PropertyData> items = new Dictionary<string, PropertyData>();

        /// <summary>
        /// A property name that is not present throws KeyNotFoundException from the dictionary in
        /// this stub; WMI throws a ManagementException instead.
        /// </summary>
        public PropertyData this[string propertyName] => items[propertyName];

        internal void Add(string name, object value) => items[name] = new PropertyData { Value = value };
    }

    public class ManagementObjectCollection : IEnumerable
    {
        readonly List<ManagementObject> items;

        internal ManagementObjectCollection(List<ManagementObject> items) { this.items = items; }

        public IEnumerator GetEnumerator() => items.GetEnumerator();

        // Answers the WMI class named in a query or path from the Linux system files.
        internal static ManagementObjectCollection Of(string wql)
        {
            var found = new List<ManagementObject>();
            // The stub uses only the class name found anywhere in the text to choose its answer,
            // and ignores any WHERE clause or property list, unlike WMI, which filters and selects
            // by them.
            if (wql.Contains("Win32_NetworkAdapter"))
                foreach (string dev in Entries("/sys/class/net"))
                {
                    // NetConnectionStatus=2 is "connected": an interface that is up, not loopback.
                    string mac = Read(dev, "address");
                    if (Read(dev, "operstate") != "up" || mac == null || mac == "00:00:00:00:00:00")
                        continue;
                    var mo = new ManagementObject();
                    mo.Properties.Add("MacAddress", mac.ToUpperInvariant());
                    found.Add(mo);
                }
            else if (wql.Contains("Win32_DiskDrive"))
                foreach (string dev in Entries("/sys/block").Where(d => Directory.Exists(Path.Combine(d, "device"))))
                {
                    string device = Path.Combine(dev, "device");
                    var mo = new ManagementObject();
                    mo.Properties.Add("PNPDeviceID", string.Join("\\", new[] { Read(device, "vendor"), Read(device, "model"),
                        Read(device, "serial") ?? Path.GetFileName(dev) }.Where(s => !string.IsNullOrEmpty(s))));
                    found.Add(mo);
                }
            return new ManagementObjectCollection(found);
        }

        static IEnumerable<string> Entries(string dir) =>
            Directory.Exists(dir) ? Directory.GetDirectories(dir).Concat(Directory.GetFiles(dir)).OrderBy(d => d) : Enumerable.Empty<string>();

        static string Read(string dir, string name)
        {
            string file = Path.Combine(dir, name);
            return File.Exists(file) ? File.ReadAllText(file).Trim() : null;
        }
    }

    public class ManagementObjectSearcher
    {
        readonly string query;

        public ManagementObjectSearcher(string queryString) { query = queryString; }

        public ManagementObjectCollection Get() => ManagementObjectCollection.Of(query);
    }

    public class ManagementClass
    {
        readonly string path;

        public ManagementClass(string path) { this.path = path; }

        public ManagementObjectCollection GetInstances() => ManagementObjectCollection.Of(path);
    }
}
