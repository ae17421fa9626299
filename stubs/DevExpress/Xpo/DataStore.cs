// Stand-in for the DevExpress.Xpo data layer and DevExpress.Xpo.DB.InMemoryDataStore: the committed objects, kept in memory.
using System;
using System.Collections.Generic;
using DevExpress.Xpo.DB;

namespace DevExpress.Xpo
{
    /// <summary>The store that sessions share; a new unit of work over it sees only committed data.</summary>
    public interface IDataLayer
    {
    }

    public class SimpleDataLayer : IDataLayer
    {
        public SimpleDataLayer(InMemoryDataStore dataStore)
        {
            DataStore = dataStore;
        }

        internal InMemoryDataStore DataStore { get; }
    }
}

namespace DevExpress.Xpo.DB
{
    /// <summary>Committed records by key; keys are unique across all classes and given in creation order.</summary>
    public class InMemoryDataStore
    {
        private readonly Dictionary<int, StoredRecord> records = new Dictionary<int, StoredRecord>();
        private readonly Dictionary<Type, SortedSet<int>> keysByType = new Dictionary<Type, SortedSet<int>>();
        private int lastKey;

        internal int NextKey()
        {
            lock (records)
                return ++lastKey;
        }

        /// <summary>The keys of the records of this class and its subclasses, in key order.</summary>
        internal List<int> KeysOf(Type type)
        {
            lock (records)
            {
                var keys = new List<int>();
                foreach (KeyValuePair<Type, SortedSet<int>> pair in keysByType)
                    if (type.IsAssignableFrom(pair.Key))
                        keys.AddRange(pair.Value);
                keys.Sort();
                return keys;
            }
        }

        internal StoredRecord Get(int key)
        {
            lock (records)
                return records.TryGetValue(key, out StoredRecord record) ? record : null;
        }

        /// <summary>Writes and removes records as one step.</summary>
        internal void Apply(IEnumerable<KeyValuePair<int, StoredRecord>> writes, IEnumerable<int> removals)
        {
            lock (records)
            {
                foreach (KeyValuePair<int, StoredRecord> write in writes)
                {
                    records[write.Key] = write.Value;
                    if (!keysByType.TryGetValue(write.Value.Type, out SortedSet<int> keys))
                        keysByType[write.Value.Type] = keys = new SortedSet<int>();
                    keys.Add(write.Key);
                }
                foreach (int key in removals)
                    if (records.TryGetValue(key, out StoredRecord record))
                    {
                        records.Remove(key);
                        keysByType[record.Type].Remove(key);
                    }
            }
        }
    }

    /// <summary>The stored values of one object's persistent members; a reference is kept as a StoredReference.</summary>
    internal sealed class StoredRecord
    {
        public StoredRecord(Type type, Dictionary<string, object> values)
        {
            Type = type;
            Values = values;
        }

        public Type Type { get; }
        public Dictionary<string, object> Values { get; }
    }

    internal sealed class StoredReference
    {
        public StoredReference(int key)
        {
            Key = key;
        }

        public int Key { get; }
    }
}
