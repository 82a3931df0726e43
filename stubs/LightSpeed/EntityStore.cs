// Part of the Mindscape.LightSpeed stand-in: the database file itself. Each entity is stored as a
// row of its type's table: its identity and its fields (values as invariant text, an entity field
// as the identity it points to, an EntityCollection field as the identities it holds). Rows are
// written with the framework's DataContractSerializer; the file is written beside the database
// and then moved over it, so a cut-off write leaves the previous file in place.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace Mindscape.LightSpeed
{
    [DataContract(Name = "Database", Namespace = "")]
    internal class StoredDatabase
    {
        [DataMember(Order = 0)] public long LastId;
        [DataMember(Order = 1)] public List<StoredTable> Tables = new List<StoredTable>();
    }

    [DataContract(Name = "Table", Namespace = "")]
    internal class StoredTable
    {
        [DataMember(Order = 0)] public string Type;
        [DataMember(Order = 1)] public List<StoredRow> Rows = new List<StoredRow>();
    }

    [DataContract(Name = "Row", Namespace = "")]
    internal class StoredRow
    {
        [DataMember(Order = 0)] public string Id;
        [DataMember(Order = 1)] public List<StoredField> Fields = new List<StoredField>();
    }

    [DataContract(Name = "Field", Namespace = "")]
    internal class StoredField
    {
        [DataMember(Order = 0)] public string Name;
        [DataMember(Order = 1)] public string Value;
        [DataMember(Order = 2, EmitDefaultValue = false)] public List<string> Ids;
    }

    internal static class EntityStore
    {
        private static readonly ConcurrentDictionary<Type, FieldInfo[]> FieldCache = new ConcurrentDictionary<Type, FieldInfo[]>();
        private static readonly DataContractSerializer Serializer = new DataContractSerializer(typeof(StoredDatabase));

        /// <summary>The stored fields of an entity type: instance fields below Entity&lt;TId&gt;,
        /// less delegates (events) and fields marked NonSerialized or Transient.</summary>
        internal static FieldInfo[] StoredFields(Type type)
        {
            return FieldCache.GetOrAdd(type, t =>
            {
                var fields = new List<FieldInfo>();
                for (var current = t; current != null && !IsEntityBase(current); current = current.BaseType)
                {
                    foreach (var field in current.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (typeof(Delegate).IsAssignableFrom(field.FieldType) || field.IsNotSerialized
                            || field.IsDefined(typeof(TransientAttribute), false))
                            continue;
                        fields.Add(field);
                    }
                }
                return fields.ToArray();
            });
        }

        private static bool IsEntityBase(Type type)
        {
            return type == typeof(Entity) || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Entity<>));
        }

        /// <summary>The entities an entity points to through its stored fields.</summary>
        internal static IEnumerable<Entity> Reachable(Entity entity)
        {
            foreach (var field in StoredFields(entity.GetType()))
            {
                var value = field.GetValue(entity);
                var single = value as Entity;
                if (single != null)
                    yield return single;
                var many = value as IEntityCollection;
                if (many != null)
                    foreach (Entity member in many.Cast<Entity>().ToList())
                        yield return member;
            }
        }

        internal static void Write(string path, IList<Entity> entities, ICollection<object> removed, long lastId)
        {
            var live = new HashSet<object>(entities, ReferenceComparer.Instance);
            var database = new StoredDatabase { LastId = lastId };
            foreach (var group in entities.GroupBy(e => e.GetType()))
            {
                var table = new StoredTable { Type = group.Key.FullName + ", " + group.Key.Assembly.GetName().Name };
                foreach (var entity in group)
                {
                    var row = new StoredRow { Id = Convert.ToString(entity.IdValue, CultureInfo.InvariantCulture) };
                    foreach (var field in StoredFields(group.Key))
                        row.Fields.Add(StoreField(field, field.GetValue(entity), live));
                    table.Rows.Add(row);
                }
                database.Tables.Add(table);
            }

            var directory = Path.GetDirectoryName(Path.GetFullPath(path));
            if (!Directory.Exists(directory))
                Directory.CreateDirectory(directory);
            var temp = path + ".tmp";
            using (var stream = new FileStream(temp, FileMode.Create, FileAccess.Write))
            {
                Serializer.WriteObject(stream, database);
                stream.Flush(true);
            }
            if (File.Exists(path))
                File.Delete(path);
            File.Move(temp, path);
        }

        private static StoredField StoreField(FieldInfo field, object value, HashSet<object> live)
        {
            var stored = new StoredField { Name = field.DeclaringType.Name + "." + field.Name };
            if (value == null)
                return stored;
            var entity = value as Entity;
            if (entity != null)
            {
                if (live.Contains(entity))
                    stored.Value = Convert.ToString(entity.IdValue, CultureInfo.InvariantCulture);
                return stored;
            }
            var collection = value as IEntityCollection;
            if (collection != null)
            {
                stored.Value = string.Empty;
                stored.Ids = collection.Cast<Entity>().Where(live.Contains)
                    .Select(e => Convert.ToString(e.IdValue, CultureInfo.InvariantCulture)).ToList();
                return stored;
            }
            stored.Value = ToText(value);
            return stored;
        }

        internal static List<Entity> Read(string path, out long lastId)
        {
            StoredDatabase database;
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                database = (StoredDatabase)Serializer.ReadObject(stream);
            lastId = database.LastId;

            var byId = new Dictionary<string, Entity>();
            var loaded = new List<KeyValuePair<Entity, StoredRow>>();
            foreach (var table in database.Tables)
            {
                var type = Type.GetType(table.Type, true);
                foreach (var row in table.Rows)
                {
                    var entity = (Entity)Activator.CreateInstance(type, true);
                    entity.IdValue = long.Parse(row.Id, CultureInfo.InvariantCulture);
                    byId[row.Id] = entity;
                    loaded.Add(new KeyValuePair<Entity, StoredRow>(entity, row));
                }
            }

            foreach (var pair in loaded)
            {
                var fields = StoredFields(pair.Key.GetType()).ToDictionary(f => f.DeclaringType.Name + "." + f.Name);
                foreach (var stored in pair.Value.Fields)
                {
                    FieldInfo field;
                    if (!fields.TryGetValue(stored.Name, out field))
                        continue;
                    if (typeof(Entity).IsAssignableFrom(field.FieldType))
                    {
                        Entity target;
                        field.SetValue(pair.Key, stored.Value != null && byId.TryGetValue(stored.Value, out target) ? target : null);
                    }
                    else if (typeof(IEntityCollection).IsAssignableFrom(field.FieldType))
                    {
                        var collection = (IEntityCollection)field.GetValue(pair.Key);
                        if (collection == null)
                        {
                            collection = (IEntityCollection)Activator.CreateInstance(field.FieldType);
                            field.SetValue(pair.Key, collection);
                        }
                        Entity member;
                        collection.LoadItems((stored.Ids ?? new List<string>())
                            .Select(id => byId.TryGetValue(id, out member) ? member : null).Where(e => e != null).ToList());
                    }
                    else
                    {
                        field.SetValue(pair.Key, FromText(stored.Value, field.FieldType));
                    }
                }
            }
            return loaded.Select(p => p.Key).ToList();
        }

        private static string ToText(object value)
        {
            var bytes = value as byte[];
            if (bytes != null)
                return Convert.ToBase64String(bytes);
            if (value is DateTime)
                return ((DateTime)value).ToString("o", CultureInfo.InvariantCulture);
            if (value is Enum)
                return Convert.ToString(Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType())), CultureInfo.InvariantCulture);
            if (value is Guid || value is TimeSpan)
                return value.ToString();
            if (value is IConvertible)
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            throw new NotSupportedException("A field of type " + value.GetType() + " cannot be stored.");
        }

        private static object FromText(string text, Type type)
        {
            var underlying = Nullable.GetUnderlyingType(type);
            if (text == null)
                return null;
            if (underlying != null)
                type = underlying;
            if (type == typeof(string))
                return text;
            if (type == typeof(byte[]))
                return Convert.FromBase64String(text);
            if (type == typeof(DateTime))
                return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            if (type.IsEnum)
                return Enum.ToObject(type, Convert.ChangeType(text, Enum.GetUnderlyingType(type), CultureInfo.InvariantCulture));
            if (type == typeof(Guid))
                return new Guid(text);
            if (type == typeof(TimeSpan))
                return TimeSpan.Parse(text, CultureInfo.InvariantCulture);
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }
}
