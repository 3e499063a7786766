/*
 * Builds, per enum type and on first use, a reflection snapshot of every declared constant: its
 * name, its custom attributes, and reverse lookups from alias, MIME type and related GUID to the
 * constants carrying them. Snapshots live in one process-wide concurrent dictionary keyed by enum
 * type and are never removed. Generic entry points reach the typed cache through Get<T>; the
 * Enum-typed entry points use Get(Type), which builds the same generic cache by reflection, so
 * either path may create a type's entry first.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Emby.Media.Common.Extensions;

namespace Emby.Media.Common.Extensions
{
    /// <summary>
    /// a cache for enums, which accelerates TryParse, attribute retrieval etc.
    /// </summary>
    internal static class EnumCache
    {
        /// <summary>
        /// GetOrAdd may run a factory more than once under contention, but only one cache per type
        /// is stored and handed to all callers.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, CachedEnum> EnumDic =
            new ConcurrentDictionary<Type, CachedEnum>();

        /// <summary>
        /// Non-generic base so caches of different enum types share one dictionary and can be
        /// queried with only a boxed Enum.
        /// </summary>
        private abstract class CachedEnum
        {
            protected CachedEnum(string name) { Name = name; }

            public string Name { get; }

            public abstract bool TryGetAttribute<TA>(Enum value, out TA attr) where TA : Attribute;

            public abstract bool TryGetAttributes<TA>(Enum value, out IList<TA> attrs) where TA : Attribute;

            public abstract bool IsDefined(Enum value);
        }

        private class CachedEnum<T> : CachedEnum where T : Enum
        {
            private readonly Dictionary<T, CachedEnumValue> valueDic;
            private readonly Dictionary<string, CachedEnumValue> stringDic;
            private readonly Dictionary<string, List<T>> aliasLookUp;
            private readonly Dictionary<string, List<T>> mimeTypeLookUp;
            private readonly Dictionary<Guid, List<T>> guidLookUp;

            public CachedEnum() : base(typeof(T).Name)
            {
                // GetValues yields one entry per named constant, so two names with the same
                // underlying value would make ToDictionary throw on the repeated key.
                var values = Enum.GetValues(typeof(T)).Cast<T>();
                valueDic = values.ToDictionary(@enum => @enum, @enum => new CachedEnumValue(@enum));
                // Names match ignoring case, so "hevc" and "HEVC" reach the same constant. The
                // lookups below flatten (key, constant) pairs and group them, so a key carried by
                // two constants maps to a two-element list.
                stringDic = valueDic.ToDictionary(pair => pair.Value.Name, pair => pair.Value, StringComparer.OrdinalIgnoreCase);

                // lookup Alias to List<T>
                aliasLookUp = valueDic.Values.SelectMany(
                        e => e.allAttributes.OfType<MediaBrowser.Model.Attributes.AliasesAttribute>().SelectMany(
                            e1 => e1.Aliases.Select(e2 => new {Alias = e2, Value = e.Value}))).GroupBy(e => e.Alias)
                    .ToDictionary(group => group.Key, group => group.Select(e => e.Value).ToList(),
                        StringComparer.OrdinalIgnoreCase);

                // lookup MimeType to List<T>
                mimeTypeLookUp = valueDic.Values.SelectMany(
                        e => e.allAttributes.OfType<Emby.Media.Model.Attributes.MimeTypesAttribute>().SelectMany(
                            e1 => e1.MimeTypes.Select(e2 => new {Alias = e2, Value = e.Value}))).GroupBy(e => e.Alias)
                    .ToDictionary(group => group.Key, group => group.Select(e => e.Value).ToList(),
                        StringComparer.OrdinalIgnoreCase);

                // lookup RelatedGuid to List<T> - several types share same RelatedGuid
                guidLookUp = valueDic.Values.SelectMany(e => e.allAttributes.OfType<MediaBrowser.Model.Attributes.RelatedGuidAttribute>()
                        .Select(e1 => new { Value = e.Value, RelatedGuid = e1.RelatedGuid }))
                    .GroupBy(e1 => e1.RelatedGuid)
                    .ToDictionary(group => group.Key, group => group.Select(e2 => e2.Value).ToList());
            }

            /// <summary>
            /// Succeeds only when the boxed value is a T and a declared constant; an undeclared
            /// number such as (T)999 or another enum type gives false and a null attr.
            /// </summary>
            public override bool TryGetAttribute<TA>(Enum value, out TA attr)
            {
                if (value is T tValue && valueDic.TryGetValue(tValue, out var cachedEnumValue))
                {
                    return cachedEnumValue.TryGetAttribute(out attr);
                }

                attr = default;
                return false;
            }

            /// <summary>
            /// On failure attrs is an empty array, never null, so callers can enumerate it
            /// unconditionally.
            /// </summary>
            public override bool TryGetAttributes<TA>(Enum value, out IList<TA> attrs)
            {
                if (value is T tValue && valueDic.TryGetValue(tValue, out var cachedEnumValue))
                {
                    return cachedEnumValue.TryGetAttributes(out attrs);
                }

                attrs = Array.Empty<TA>();
                return false;
            }

            /// <summary>
            /// For flags A = 1 and B = 2, the combination 3 counts only if some constant equals 3.
            /// </summary>
            public override bool IsDefined(Enum value)
            {
                return value is T tValue && valueDic.ContainsKey(tValue);
            }

            /// <summary>
            /// Builds a new list on each call, so callers may change it without touching the cache.
            /// </summary>
            public IList<T> Values()
            {
                return valueDic.Keys.ToList();
            }

            public CachedEnumValue Get(T value)
            {
                if (valueDic.TryGetValue(value, out var cachedEnumValue))
                {
                    return cachedEnumValue;
                }

                return null;
            }

            /// <summary>
            /// Only constant names match, ignoring case; unlike Enum.TryParse, numeric text such as
            /// "1" and comma-joined flag names are rejected. A null str throws, since Dictionary
            /// rejects null keys.
            /// </summary>
            public bool TryParse(string str, out T enumValue)
            {
                enumValue = default;
                if (stringDic.TryGetValue(str, out var cachedEnumValue))
                {
                    return (enumValue = cachedEnumValue.Value) != null;
                }

                return false;
            }

            /// <summary>
            /// A known alias returns the cached list itself, shared with later lookups; an unknown
            /// alias gives an empty array and a null one throws.
            /// </summary>
            public IList<T> FindByAlias(string alias)
            {
                aliasLookUp.TryGetValue(alias, out var values);
                return (IList<T>)values ?? Array.Empty<T>();
            }

            public IList<T> FindByMimeType(string mimeType)
            {
                mimeTypeLookUp.TryGetValue(mimeType, out var values);
                return (IList<T>)values ?? Array.Empty<T>();
            }

            public IList<T> FindByRelatedGuid(Guid relatedGuid)
            {
                guidLookUp.TryGetValue(relatedGuid, out var values);
                return (IList<T>)values ?? Array.Empty<T>();
            }

            /// <summary>
            /// Snapshot of one constant's attributes in three shapes: a flat list for the reverse
            /// lookups, the first instance per exact type for single lookups, and a typed array per
            /// exact type for multi lookups.
            /// </summary>
            internal class CachedEnumValue
            {
                internal readonly IList<Attribute> allAttributes;

                private readonly Dictionary<Type, Attribute> attributesDic = new Dictionary<Type, Attribute>();
                private readonly Dictionary<Type, Array> groupedAttributesDic;

                public CachedEnumValue(T value)
                {
                    Value = value;
                    Name = value.ToString();
                    QualifiedName = typeof(T).ToString();
                    FieldInfo fi = typeof(T).GetField(value.ToString());
                    allAttributes = fi.GetCustomAttributes(false).OfType<Attribute>().ToList();
                    foreach (var attribute in allAttributes)
                    {
                        var type = attribute.GetType();
                        // Only the first instance of each type is kept, so a repeated attribute
                        // like MaxResAndRateAttribute yields one instance from TryGetAttribute and
                        // all from TryGetAttributes.
                        if (!attributesDic.ContainsKey(type))
                        {
                            attributesDic.Add(type, attribute);
                        }
                    }

                    // group attributes and cache them as arrays "per type"
                    groupedAttributesDic = new Dictionary<Type, Array>();
                    foreach (var pair in allAttributes.GroupBy(a => a.GetType()))
                    {
                        var arrayOfAttributes = pair.ToArray();
                        // The array takes the attribute's exact element type, e.g.
                        // MaxResAndRateAttribute[2] for two instances, so the (TA[]) cast in
                        // TryGetAttributes succeeds where an Attribute[] would fail.
                        var arrayOfCloneType = Array.CreateInstance(pair.Key, arrayOfAttributes.Length);
                        Array.Copy(arrayOfAttributes, arrayOfCloneType, arrayOfAttributes.Length);
                        groupedAttributesDic[pair.Key] = arrayOfCloneType;
                    }
                }

                public T Value { get; }

                public string Name { get; }

                public string QualifiedName { get; }

                public bool TryGetAttribute<TA>(out TA attr) where TA : Attribute
                {
                    // The key is the exact runtime type, so asking for a base type such as
                    // Attribute finds nothing.
                    if (attributesDic.TryGetValue(typeof(TA), out var attribute) && attribute is TA taAttribute)
                    {
                        attr = taAttribute;
                        return true;
                    }

                    attr = default;
                    return false;
                }

                public bool TryGetAttributes<TA>(out IList<TA> attrs) where TA : Attribute
                {
                    if (groupedAttributesDic.TryGetValue(typeof(TA), out var groupedAttributes) && groupedAttributes.Length > 0)
                    {
                        // The read-only wrapper stops callers overwriting elements of the cached
                        // array.
                        attrs = Array.AsReadOnly((TA[]) groupedAttributes);
                        return true;
                    }

                    attrs = Array.Empty<TA>();
                    return false;
                }
            }
        }

        /// <summary>
        /// enumValue must not be null, since its runtime type picks the cache, which is built here
        /// if missing.
        /// </summary>
        public static bool TryGetAttribute<TA>(Enum enumValue, out TA attr) where TA : Attribute
        {
            attr = default;
            var @enum = Get(enumValue.GetType());
            return @enum != null && @enum.TryGetAttribute(enumValue, out attr);
        }

        public static bool TryGetAttributes<TA>(Enum enumValue, out IList<TA> attrs) where TA : Attribute
        {
            attrs = Array.Empty<TA>();
            var @enum = Get(enumValue.GetType());
            return @enum != null && @enum.TryGetAttributes(enumValue, out attrs);
        }

        public static bool IsDefined(Enum enumValue)
        {
            var @enum = Get(enumValue.GetType());
            return @enum != null && @enum.IsDefined(enumValue);
        }

        /// <summary>
        /// Returns list of T which contain provided alias. If none is found it returns empty array.
        /// </summary>
        public static IList<T> FindByAlias<T>(string alias) where T : Enum
        {
            return Get<T>()?.FindByAlias(alias) ?? Array.Empty<T>();
        }

        /// <summary>
        /// Returns list of T which contain provided mimetype. If none is found it returns empty array.
        /// </summary>
        public static IList<T> FindByMimeType<T>(string mimeType) where T : Enum
        {
            return Get<T>()?.FindByMimeType(mimeType) ?? Array.Empty<T>();
        }

        /// <summary>
        /// Returns list of T which contain provided RelatedGuid. If none is found it returns empty array.
        /// </summary>
        public static IList<T> FindByRelatedGuid<T>(Guid relatedGuid) where T : Enum
        {
            return Get<T>()?.FindByRelatedGuid(relatedGuid) ?? Array.Empty<T>();
        }

        public static IList<T> GetValues<T>() where T : Enum
        {
            return Get<T>()?.Values() ?? Array.Empty<T>();
        }

        /// <summary>
        /// Similar to Enum.TryParse, but uses the cached enum values which is quicker
        /// </summary>
        public static bool TryParse<T>(string str, out T value) where T : Enum
        {
            value = default;
            return Get<T>()?.TryParse(str, out value) ?? false;
        }

        private static CachedEnum Get(Type enumType)
        {
            return EnumDic.GetOrAdd(enumType, CreateCachedEnum);
        }

        /// <summary>
        /// The cast holds even when Get(Type) created the entry, since both paths store a
        /// CachedEnum&lt;T&gt; for typeof(T).
        /// </summary>
        private static CachedEnum<T> Get<T>() where T : Enum
        {
            return (CachedEnum<T>)EnumDic.GetOrAdd(typeof(T),
                (type) => new CachedEnum<T>());
        }

        private static CachedEnum CreateCachedEnum(Type type)
        {
            // Callers pass only the runtime type of an Enum value, which satisfies the Enum
            // constraint MakeGenericType enforces.
            return (CachedEnum)Activator.CreateInstance(typeof(CachedEnum<>).MakeGenericType(type), true);
        }
    }
}
