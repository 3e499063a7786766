/*
 * Reads metadata attributes from enum members by reflection and turns them into display text, rate
 * and resolution limits, MIME types, GUIDs and aliases. Each getter converts the value to its
 * member name, looks up the field with that name, and passes it to GetFirstAttribute or
 * GetAttributes. A getter therefore yields null, or an empty list, when the member lacks the
 * attribute. CreateProfileInformation and CreateLevelInformation bundle several getters into one
 * object. The Find and EnumFrom methods scan every member of an enum type and match by MIME type,
 * alias or related GUID.
 */
#nullable disable

#pragma warning disable CS1591
#pragma warning disable SA1600
#pragma warning disable SA1602

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using MediaBrowser.Model.Attributes;
using Emby.Server.MediaEncoding.Codecs.Common.Attributes;
using Emby.Server.MediaEncoding.Codecs.Common.Types;

namespace Emby.Server.MediaEncoding.Codecs.Common.Helpers
{
    public static class EnumExtensions
    {
        /// <summary>
        /// Joins the type name and the member name, so AacProfiles.AacObjectLc gives
        /// "AacProfiles.AacObjectLc". For a value with no declared member, ToString gives digits,
        /// so (AacProfiles)42 gives "AacProfiles.42".
        /// </summary>
        public static string GetEnumId(this Enum enumValue)
        {
            return $"{enumValue.GetType().Name}.{enumValue.ToString()}";
        }

        /// <summary>
        /// Uses the DescriptionAttribute text when present and otherwise falls back to the member
        /// name, so a declared member never gets null here.
        /// </summary>
        public static string GetDescription(this Enum enumValue)
        {
            var type = enumValue.GetType().GetField(enumValue.ToString());
            var attribute = GetFirstAttribute<DescriptionAttribute>(type);
            return attribute?.Description ?? enumValue.ToString();
        }

        /// <summary>
        /// Unlike GetDescription, this returns null rather than the name when no DetailsAttribute
        /// is attached; the other single-attribute getters below follow the same pattern.
        /// </summary>
        public static string GetDetails(this Enum enumValue)
        {
            var type = enumValue.GetType().GetField(enumValue.ToString());
            var attribute = GetFirstAttribute<DetailsAttribute>(type);
            return attribute?.Details;
        }

        public static int? GetOrdinal(this Enum enumValue)
        {
            var type = enumValue.GetType().GetField(enumValue.ToString());
            var attribute = GetFirstAttribute<OrdinalAttribute>(type);
            return attribute?.Ordinal;
        }

        public static string GetValue(this Enum enumValue)
        {
            var type = enumValue.GetType().GetField(enumValue.ToString());
            var attribute = GetFirstAttribute<ValueAttribute>(type);
            return attribute?.Value;
        }

        public static int? GetBitsPerPixel(this Enum enumValue)
        {
            var type = enumValue.GetType().GetField(enumValue.ToString());
            var attribute = GetFirstAttribute<BitsPerPixelAttribute>(type);
            return attribute?.BitsPerPixel;
        }

        public static BitRate? GetBitRate(this Enum enumValue)
        {
            var type = enumValue.GetType().GetField(enumValue.ToString());
            var attribute = GetFirstAttribute<MaxBitRateKAttribute>(type);
            return attribute?.Rate;
        }

        /// <summary>
        /// Uses GetAttributes because MaxResAndRateAttribute may repeat on a member; it returns an
        /// empty list, not null, when there are none.
        /// </summary>
        public static IList<ResolutionWithRate> GetResRates(this Enum enumValue)
        {
            var type = enumValue.GetType().GetField(enumValue.ToString());
            return GetAttributes<MaxResAndRateAttribute>(type).Select(e => e.ResolutionWithRate).ToList();
        }

        public static string GetIdTag(this Enum enumValue)
        {
            var type = enumValue.GetType().GetField(enumValue.ToString());
            var attribute = GetFirstAttribute<IdTagAttribute>(type);
            return attribute?.Tag;
        }

        /// <summary>
        /// Returns the type given first in the MimeTypesAttribute constructor arguments, or null
        /// when the member has no such attribute.
        /// </summary>
        public static string GetMimeType(this Enum enumValue)
        {
            var type = enumValue.GetType().GetField(enumValue.ToString());
            var attribute = GetFirstAttribute<MimeTypesAttribute>(type);
            return attribute?.MimeTypes?.First();
        }

        /// <summary>
        /// ToList copies the attribute's list, so callers can change the result without altering
        /// the attribute.
        /// </summary>
        public static IList<string> GetMimeTypes(this Enum enumValue)
        {
            var type = enumValue.GetType().GetField(enumValue.ToString());
            var attribute = GetFirstAttribute<MimeTypesAttribute>(type);
            return attribute?.MimeTypes?.ToList();
        }

        /// <summary>
        /// Several RelatedGuidAttribute entries on one member all end up in the list.
        /// </summary>
        public static IList<Guid> GetRelatedGuids(this Enum enumValue)
        {
            var type = enumValue.GetType().GetField(enumValue.ToString());
            var attribute = GetAttributes<RelatedGuidAttribute>(type);
            return attribute?.Select(e => e.RelatedGuid).ToList();
        }

        /// <summary>
        /// With no related GUID the list is empty, and FirstOrDefault yields Guid.Empty; otherwise
        /// this returns the first GUID reflection reported.
        /// </summary>
        public static Guid GetFirstRelatedGuid(this Enum enumValue)
        {
            var guids = GetRelatedGuids(enumValue);
            if (guids == null)
            {
                return Guid.Empty;
            }

            return guids.FirstOrDefault();
        }

        public static IList<string> GetAliases(this Enum enumValue)
        {
            var type = enumValue.GetType().GetField(enumValue.ToString());
            var attribute = GetFirstAttribute<AliasesAttribute>(type);
            return attribute?.Aliases?.ToList();
        }

        /// <summary>
        /// IsDefined returns null for values such as a cast integer that match no declared member,
        /// before the getters try to look up a field by that name.
        /// </summary>
        public static ProfileInformation CreateProfileInformation(this Enum enumValue)
        {
            if (!Enum.IsDefined(enumValue.GetType(), enumValue))
            {
                return null;
            }

            return new ProfileInformation(enumValue.ToString(), enumValue.GetDescription(), enumValue.GetDetails(), enumValue.GetEnumId());
        }

        /// <summary>
        /// Uses the same guard as CreateProfileInformation. The bit rate and ordinal may be null,
        /// and the resolution-and-rate list may be empty.
        /// </summary>
        public static LevelInformation CreateLevelInformation(this Enum enumValue)
        {
            if (!Enum.IsDefined(enumValue.GetType(), enumValue))
            {
                return null;
            }

            return new LevelInformation(enumValue.ToString(), enumValue.GetDescription(), enumValue.GetEnumId(), enumValue.GetBitRate(), enumValue.GetOrdinal(), enumValue.GetResRates());
        }

        /// <summary>
        /// Checks each member of T in Enum.GetValues order and keeps those whose MimeTypesAttribute
        /// lists mimeType, ignoring case, so "Audio/AAC" matches "audio/aac". Members without the
        /// attribute are skipped, and no match gives an empty list.
        /// </summary>
        public static IList<T> FindByMimeType<T>(this T enumType, string mimeType)
            where T : Enum
        {
            var result = new List<T>();
            foreach (Enum enumValue in Enum.GetValues(typeof(T)))
            {
                bool found = enumValue.GetMimeTypes()?.Contains(mimeType, StringComparer.OrdinalIgnoreCase) ?? false;
                if (found)
                {
                    // Converts the non-generic Enum back to T by parsing its member name.
                    result.Add((T)Enum.Parse(typeof(T), enumValue.ToString()));
                }
            }

            return result;
        }

        /// <summary>
        /// Runs the same scan as FindByMimeType, case-insensitive, but over AliasesAttribute
        /// entries.
        /// </summary>
        private static IList<T> FindByAlias<T>(string aliasName)
            where T : Enum
        {
            var result = new List<T>();
            foreach (Enum enumValue in Enum.GetValues(typeof(T)))
            {
                bool found = enumValue.GetAliases()?.Contains(aliasName, StringComparer.OrdinalIgnoreCase) ?? false;
                if (found)
                {
                    result.Add((T)Enum.Parse(typeof(T), enumValue.ToString()));
                }
            }

            return result;
        }

        public static IList<T> FindByRelatedGuid<T>(this T enumType, Guid relatedGuid)
            where T : Enum
        {
            var result = new List<T>();
            foreach (Enum enumValue in Enum.GetValues(typeof(T)))
            {
                bool found = enumValue.GetRelatedGuids()?.Contains(relatedGuid) ?? false;
                if (found)
                {
                    result.Add((T)Enum.Parse(typeof(T), enumValue.ToString()));
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the first alias match in member order. It returns null for null, empty or
        /// whitespace input and when no alias matches; member names themselves are not tried.
        /// </summary>
        public static T? EnumFromAlias<T>(string value)
            where T : struct, Enum
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return null;
            }

            IList<T> res = FindByAlias<T>(value);
            if (res.Any())
            {
                return res.First();
            }

            return null;
        }

        /// <summary>
        /// Aliases take priority over member names. Only when no alias matches is value parsed as a
        /// name ignoring case, so "aacobjectlc" gives AacProfiles.AacObjectLc.
        /// </summary>
        public static T? EnumFromStringOrAlias<T>(string value)
            where T : struct, Enum
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return null;
            }

            IList<T> res = FindByAlias<T>(value);
            if (res.Any())
            {
                return res.First();
            }

            // Enum.TryParse also accepts numeric text, so "3" yields the value 3 even when no
            // member has it.
            if (Enum.TryParse<T>(value, true, out T t))
            {
                return t;
            }

            return null;
        }

        /// <summary>
        /// Reads only attributes declared directly on the member, since inherit is false. It
        /// returns the first one reflection reports, or null when there is none.
        /// </summary>
        private static T GetFirstAttribute<T>(MemberInfo type)
            where T : Attribute
        {
            object[] attributes = type.GetCustomAttributes(typeof(T), false);
            if (attributes.Length > 0)
            {
                return (T)attributes[0];
            }

            return null;
        }

        /// <summary>
        /// Returns an empty list, not null, when the member has no attribute of type T.
        /// </summary>
        private static IList<T> GetAttributes<T>(MemberInfo type)
            where T : Attribute
        {
            return type.GetCustomAttributes(typeof(T), false).Cast<T>().ToList();
        }
    }
}
