/*
 * Static helpers that build dotted editor ids, turn camel-case names into spaced titles, and turn
 * enum values into select or radio options; the option builders read Description, Color and
 * Display attributes from the field that each enum value names.
 */
using MediaBrowser.Model.Attributes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Emby.Web.GenericEdit.Common
{
    public static class EditorHelpers
    {
        /// <summary>
        /// A null or empty name gives null, and a name starting with a dot is absolute: its leading
        /// dots are stripped and the parent is ignored, so ("Group", ".Item") gives "Item" while
        /// ("Group", "Item") gives "Group.Item".
        /// </summary>
        public static string BuildEditorId(string parentId, string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            if (name.StartsWith(".", StringComparison.OrdinalIgnoreCase)) return name.TrimStart(new[] { '.' });
            if (!string.IsNullOrEmpty(parentId))
            {
                return $"{parentId}.{name}";
            }
            return name;
        }

        public static string SplitByCasing(this string input)
        {
            // The counter tracks the index of the character being mapped, so a space goes before
            // the first character and before any capital that follows a non-capital or precedes
            // one; "MaxHTTPLength" becomes " Max HTTP Length", title-casing leaves the all-capital
            // "HTTP" unchanged, and Trim drops the leading space.
            var start = 0;
            return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(
                string.Join(string.Empty, input.Select((c, _) => new
                {
                    Character = c.ToString(),
                    Start = start++ == 0 || (Char.IsUpper(input[start - 1]) && (!Char.IsUpper(input[start - 2]) || start < input.Length && !Char.IsUpper(input[start])))
                })
                .Select(x => (x.Start ? " " + x.Character : x.Character)).ToArray())).Trim();
        }
        /// <summary>
        /// Each option's value is the enum name, its text is the Description attribute or else the
        /// name, its color comes from any Color attribute, and every option is enabled.
        /// </summary>
        public static IList<EditorSelectOption> GetSelectOptionsFromEnumList<T>(IEnumerable<T> enumValues) where T : struct, Enum
        {
            List<EditorSelectOption> selectList = new List<EditorSelectOption>();

            foreach (T enumValue in enumValues)
            {
                var newOpt = new EditorSelectOption(enumValue.ToString(), enumValue.GetDescription(), isEnabled: true, enumValue.GetColor());
                selectList.Add(newOpt);
            }

            return selectList;
        }
        /// <summary>
        /// Same mapping, for values that may come from different enum types.
        /// </summary>
        public static IList<EditorSelectOption> GetSelectOptionsFromEnumList(IEnumerable<Enum> enumValues)
        {
            List<EditorSelectOption> selectList = new List<EditorSelectOption>();

            foreach (var enumValue in enumValues)
            {
                var newOpt = new EditorSelectOption(enumValue.ToString(), enumValue.GetDescription(), isEnabled: true, enumValue.GetColor());
                selectList.Add(newOpt);
            }

            return selectList;
        }
        public static IList<EditorRadioOption> GetRadioOptionsFromEnumList<T>(this IEnumerable<T> enumValues) where T : struct, Enum
        {
            return enumValues.Select(RadioOptionFromEnum).ToList();
        }
        public static string GetDescription(this Enum enumValue)
        {
            var memberInfo = enumValue.GetType().GetField(enumValue.ToString());
            var description = GetFirstAttribute<DescriptionAttribute>(memberInfo);
            return description?.Description ?? enumValue.ToString();
        }
        public static string GetColor(this Enum enumValue)
        {
            var memberInfo = enumValue.GetType().GetField(enumValue.ToString());
            var color = GetFirstAttribute<ColorAttribute>(memberInfo);
            return color?.Color;
        }
        /// <summary>
        /// Reads only attributes declared on the member itself, not inherited ones, and returns the
        /// first match or null.
        /// </summary>
        private static T GetFirstAttribute<T>(MemberInfo type) where T : Attribute
        {
            var attributes = type.GetCustomAttributes(typeof(T), false);
            return attributes.Length > 0 ? (T)attributes[0] : default;
        }

        /// <summary>
        /// Unlike select options, a radio option keeps the enum value itself as its value, with the
        /// display name as primary text and the description as secondary text.
        /// </summary>
        public static EditorRadioOption RadioOptionFromEnum<T>(this T enumValue) where T : struct, Enum
        {
            return new EditorRadioOption(enumValue, enumValue.GetDisplayName(), enumValue.GetDescription());
        }

        public static string GetDisplayName(this Enum value)
        {
            Type type = value.GetType();
            string name = Enum.GetName(type, value);
            // Enum.GetName returns null for a value with no named member, such as an undefined
            // number, and the plain string form is then used.
            if (name == null)
            {
                return value.ToString();
            }
            var result = type.GetMember(name)[0].GetCustomAttributes(typeof(System.ComponentModel.DataAnnotations.DisplayAttribute), false);
            var retVal = ((System.ComponentModel.DataAnnotations.DisplayAttribute)result[0]).Name;
            // When a resource type is set, GetName looks up Name as a resource key instead of
            // using it as literal text.
            if (((System.ComponentModel.DataAnnotations.DisplayAttribute)result[0]).ResourceType != null)
                retVal = ((System.ComponentModel.DataAnnotations.DisplayAttribute)result[0]).GetName();
            return retVal;
        }
    }
}
