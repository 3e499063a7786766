/*
 * Reads metadata attached to enum members through attributes. It turns enum values into strings,
 * numbers, lists and info objects, and it also does the reverse lookups from names, aliases, MIME
 * types and related GUIDs. Every attribute read goes through EnumCache. The single-valued getters
 * call TryGetAttribute and fall back to the member name, null or false when the attribute is
 * absent, while the multi-valued getters call TryGetAttributes. The Create*Information methods
 * combine several of these getters into one object, and the parsing helpers try the member name
 * before any alias.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Emby.Media.Model.Attributes;
using Emby.Media.Model.Types;
using MediaBrowser.Model.Attributes;

namespace Emby.Media.Common.Extensions
{
    public static class EnumExtensions
    {
        /// <summary>
        /// Joins the enum type's short name and the value's ToString, so a member Bar of an enum
        /// Foo gives "Foo.Bar". The namespace is left out, so same-named enums in different
        /// namespaces produce equal ids.
        /// </summary>
        public static string GetEnumId(this Enum enumValue)
        {
            return $"{enumValue.GetType().Name}.{enumValue}";
        }

        /// <summary>
        /// Falls back to the member name rather than null when no DescriptionAttribute is found,
        /// unlike GetDetails and GetValue.
        /// </summary>
        public static string GetDescription(this Enum enumValue)
        {
            return EnumCache.TryGetAttribute<DescriptionAttribute>(enumValue, out var attribute)
                ? attribute.Description
                : enumValue.ToString();
        }

        public static string GetDetails(this Enum enumValue)
        {
            return EnumCache.TryGetAttribute<DetailsAttribute>(enumValue, out var attribute)
                ? attribute.Details
                : null;
        }

        public static int? GetOrdinal(this Enum enumValue)
        {
            return EnumCache.TryGetAttribute<OrdinalAttribute>(enumValue, out var attribute)
                ? attribute.Ordinal
                : (int?) null;
        }

        public static int? GetChannelCount(this Enum enumValue)
        {
            return EnumCache.TryGetAttribute<ChannelCountAttribute>(enumValue, out var attribute)
                ? attribute.Channels
                : (int?) null;
        }

        /// <summary>
        /// This and GetIsHdr only report whether the attribute is present on the member; nothing
        /// inside the attribute is read.
        /// </summary>
        public static bool GetIsGraphic(this Enum enumValue)
        {
            return EnumCache.TryGetAttribute<IsGraphicAttribute>(enumValue, out var _);
        }

        public static bool GetIsHdr(this Enum enumValue)
        {
            return EnumCache.TryGetAttribute<IsHdrAttribute>(enumValue, out var _);
        }

        public static string GetValue(this Enum enumValue)
        {
            return EnumCache.TryGetAttribute<ValueAttribute>(enumValue, out var attribute)
                ? attribute.Value
                : null;
        }

        public static int? GetBitsPerPixel(this Enum enumValue)
        {
            return EnumCache.TryGetAttribute<BitsPerPixelAttribute>(enumValue, out var attribute)
                ? attribute.BitsPerPixel
                : (int?) null;
        }

        public static int? GetBitDepth(this Enum enumValue)
        {
            return EnumCache.TryGetAttribute<BitDepthAttribute>(enumValue, out var attribute)
                ? attribute.BitDepth
                : (int?) null;
        }

        /// <summary>
        /// Collects every BitDepthAttribute on the member. A null list from TryGetAttributes
        /// becomes an empty list, so callers get a list even when the member has no bit depths.
        /// </summary>
        public static List<int> GetBitDepths(this Enum enumValue)
        {
            EnumCache.TryGetAttributes<BitDepthAttribute>(enumValue, out var attributes);
            return attributes?.Select(e => e.BitDepth).ToList() ?? new List<int>();
        }

        /// <summary>
        /// False when the member has no BitDepthAttribute at all. For example, a member tagged with
        /// bit depths 8 and 10 gives true for 10 and false for 12.
        /// </summary>
        public static bool SupportsBitDepth(this Enum enumValue, int bitDepth)
        {
            EnumCache.TryGetAttributes<BitDepthAttribute>(enumValue, out var attributes);
            return attributes != null && attributes.Any(e => e.BitDepth == bitDepth);
        }

        /// <summary>
        /// Wraps Rate in a nullable so both branches of the conditional share the type BitRate?; a
        /// missing attribute gives null.
        /// </summary>
        public static BitRate? GetBitRate(this Enum enumValue)
        {
            return EnumCache.TryGetAttribute<MaxBitRateKAttribute>(enumValue, out var attribute)
                ? new BitRate?(attribute.Rate)
                : null;
        }

        public static IList<ResolutionWithRate> GetResRates(this Enum enumValue)
        {
            EnumCache.TryGetAttributes<MaxResAndRateAttribute>(enumValue, out var attributes);
            return attributes.Select(e => e.ResolutionWithRate).ToList();
        }

        public static string GetIdTag(this Enum enumValue)
        {
            return EnumCache.TryGetAttribute<IdTagAttribute>(enumValue, out var attribute)
                ? attribute.Tag
                : null;
        }

        /// <summary>
        /// Returns only the first listed MIME type. The result is null when the attribute is
        /// missing, its list is null, or its list is empty.
        /// </summary>
        public static string GetMimeType(this Enum enumValue)
        {
            return EnumCache.TryGetAttribute<MimeTypesAttribute>(enumValue, out var attribute)
                ? attribute.MimeTypes?.FirstOrDefault()
                : null;
        }

        /// <summary>
        /// ToList builds a new list, so changing the result does not alter the attribute's own
        /// collection.
        /// </summary>
        public static IList<string> GetMimeTypes(this Enum enumValue)
        {
            return EnumCache.TryGetAttribute<MimeTypesAttribute>(enumValue, out var attribute)
                ? attribute.MimeTypes?.ToList()
                : null;
        }

        public static IList<Guid> GetRelatedGuids(this Enum enumValue)
        {
            EnumCache.TryGetAttributes<RelatedGuidAttribute>(enumValue, out var attributes);
            return attributes.Select(e => e.RelatedGuid).ToList();
        }

        /// <summary>
        /// Takes the first entry of GetRelatedGuids and falls back to Guid.Empty when there is
        /// none.
        /// </summary>
        public static Guid GetFirstRelatedGuid(this Enum enumValue)
        {
            var related = enumValue.GetRelatedGuids();
            return related?.FirstOrDefault() ?? Guid.Empty;
        }

        public static IList<string> GetAliases(this Enum enumValue)
        {
            return EnumCache.TryGetAttribute<AliasesAttribute>(enumValue, out var attribute)
                ? attribute.Aliases?.ToList()
                : null;
        }

        /// <summary>
        /// Returns null when EnumCache.IsDefined is false for the value. Otherwise it bundles the
        /// name, description, details, id and supported bit depths.
        /// </summary>
        public static ProfileInformation CreateProfileInformation(this Enum enumValue)
        {
            return EnumCache.IsDefined(enumValue)
                ? new ProfileInformation(enumValue.ToString(), enumValue.GetDescription(), enumValue.GetDetails(), enumValue.GetEnumId(), enumValue.GetBitDepths())
                : null;
        }

        /// <summary>
        /// Same null rule as CreateProfileInformation. The level object carries the name,
        /// description, id, max bit rate, ordinal and resolution/rate pairs.
        /// </summary>
        public static LevelInformation CreateLevelInformation(this Enum enumValue)
        {
            return EnumCache.IsDefined(enumValue)
                ? new LevelInformation(enumValue.ToString(), enumValue.GetDescription(), enumValue.GetEnumId(), enumValue.GetBitRate(), enumValue.GetOrdinal(), enumValue.GetResRates())
                : null;
        }

        /// <summary>
        /// The receiver value only lets the compiler infer T and is never read; the search itself
        /// is done by EnumCache.FindByMimeType&lt;T&gt;.
        /// </summary>
        public static IList<T> FindByMimeType<T>(this T enumType, string mimeType) where T : Enum
        {
            return EnumCache.FindByMimeType<T>(mimeType);
        }

        /// <summary>
        /// Returns an empty list for a null or empty alias without consulting EnumCache.
        /// </summary>
        private static IList<T> FindByAlias<T>(string aliasName) where T : Enum
        {
            var found = new List<T>();
            return string.IsNullOrEmpty(aliasName) ? found : EnumCache.FindByAlias<T>(aliasName);
        }

        /// <summary>
        /// As with FindByMimeType, the receiver only supplies T; the lookup is
        /// EnumCache.FindByRelatedGuid&lt;T&gt;.
        /// </summary>
        public static IList<T> FindByRelatedGuid<T>(this T enumType, Guid relatedGuid) where T : Enum
        {
            return EnumCache.FindByRelatedGuid<T>(relatedGuid);
        }

        /// <summary>
        /// Only aliases are matched here, not member names. The first match wins, and null is
        /// returned when nothing matches.
        /// </summary>
        public static T? EnumFromAlias<T>(this string value) where T : struct, Enum => FindByAlias<T>(value).Select(e => (T?)e).FirstOrDefault();

        /// <summary>
        /// Splits, trims, resolves each token by name or alias, drops unresolved tokens and removes
        /// duplicates while keeping first-seen order. With splitChars ',' the input "A, b ,,A"
        /// yields the tokens "A", "b" and "A", so the result holds at most two values. If
        /// splitChars is empty, String.Split splits on whitespace.
        /// </summary>
        public static List<T> EnumListFromStringOrAlias<T>(string value, params char[] splitChars)
            where T : struct, Enum
        {
            return string.IsNullOrEmpty(value)
                ? new List<T>()
                : value.Split(splitChars, StringSplitOptions.RemoveEmptyEntries).Select(e => e.Trim())
                    .Select(EnumFromStringOrAlias<T>).Where(e => e.HasValue).Select(e => e.Value).Distinct().ToList();
        }

        /// <summary>
        /// Tries the member name through EnumCache.TryParse before aliases, so a string that names
        /// one member and is an alias of another resolves to the named member. When several members
        /// share an alias, the first one FindByAlias returns wins.
        /// </summary>
        public static T? EnumFromStringOrAlias<T>(this string value) where T : struct, Enum
        {
            if (string.IsNullOrEmpty(value)) return null;
            if (EnumCache.TryParse<T>(value, out var asEnum))
            {
                return asEnum;
            }

            var aliases = FindByAlias<T>(value);
            return aliases.Count > 0 ? (T?) aliases[0] : null;
        }

        /// <summary>
        /// Prefers the first alias and falls back to the member name when there is no
        /// AliasesAttribute or when its alias list is null or empty.
        /// </summary>
        public static string GetFirstAliasOrName(this Enum enumValue)
        {
            return EnumCache.TryGetAttribute<AliasesAttribute>(enumValue, out var attribute)
                ? attribute.Aliases?.FirstOrDefault() ?? enumValue.ToString()
                : enumValue.ToString();
        }

        /// <summary>
        /// False for a null value or an empty list. For example, Foo.A checked against (Foo.B,
        /// Foo.A) gives true.
        /// </summary>
        public static bool IsAnyOf<T>(this T? value, params T[] list) where T : struct, Enum
        {
            return value.HasValue && list.Length > 0 && list.Contains(value.Value);
        }
    }
}
