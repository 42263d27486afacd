// Stand-in for the framework's WMI assembly (System.Management), used here because Mono ships it
// as a non-working copy (every query throws NotImplementedException). Put the output folder on
// MONO_PATH and Mono loads this one instead. Only what the tool calls is here: a query
// "select * from Win32_SerialPort" lists this machine's serial ports (SerialPort.GetPortNames),
// each with Name "串口 (<port>)"; any other class gives an empty collection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Ports;

namespace System.Management
{
    public class ManagementBaseObject
    {
        readonly Dictionary<string, object> Properties;

        internal ManagementBaseObject(Dictionary<string, object> properties)
        {
            Properties = properties;
        }

        public object this[string propertyName]
        {
            get
            {
                object value;
                // A property name that was never set gives null here, unlike the framework class,
                // whose indexer throws a ManagementException for an unknown property.
                Properties.TryGetValue(propertyName, out value);
                return value;
            }
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(Dictionary<string, object> properties) : base(properties)
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        readonly List<ManagementBaseObject> Items;

        internal ManagementObjectCollection(List<ManagementBaseObject> items)
        {
            Items = items;
        }

        public int Count { get { return Items.Count; } }

        public ManagementObjectEnumerator GetEnumerator()
        {
            return new ManagementObjectEnumerator(Items);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Dispose()
        {
        }

        public class ManagementObjectEnumerator : IEnumerator, IDisposable
        {
            readonly List<ManagementBaseObject> Items;
            int Index = -1;

            internal ManagementObjectEnumerator(List<ManagementBaseObject> items)
            {
                Items = items;
            }

            public ManagementBaseObject Current { get { return Items[Index]; } }
            object IEnumerator.Current { get { return Current; } }

            public bool MoveNext()
            {
                if (Index < Items.Count)
                {
                    Index++;
                }
                return Index < Items.Count;
            }

            public void Reset()
            {
                Index = -1;
            }

            public void Dispose()
            {
            }
        }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        readonly string QueryString;

        public ManagementObjectSearcher(string queryString)
        {
            QueryString = queryString;
        }

        public ManagementObjectCollection Get()
        {
            List<ManagementBaseObject> items = new List<ManagementBaseObject>();
            string[] words = QueryString.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            // Only the last whitespace-separated word of the query is taken as the class name. A
            // query with a WHERE clause, or one ending in anything else, gives an empty
            // collection. Real WMI parses the full WQL query instead.
            string className = words.Length > 0 ? words[words.Length - 1] : "";
            if (string.Equals(className, "Win32_SerialPort", StringComparison.OrdinalIgnoreCase))
            {
                foreach (string port in SerialPort.GetPortNames())
                {
                    Dictionary<string, object> properties = new Dictionary<string, object>();
                    properties["Name"] = "串口 (" + port + ")";
                    items.Add(new ManagementObject(properties));
                }
            }
            return new ManagementObjectCollection(items);
        }

        public void Dispose()
        {
        }
    }
}
