using System;
using System.Collections.Generic;

namespace Galrora.CloudPad.Utilities
{
    /// <summary>
    /// String utilities and operations.
    /// </summary>
    public static class StringUtilities
    {
        /// <summary>
        /// Comma separator character, as in common comma-separated
        /// value lists.
        /// </summary>
        private const char CommaSeparator = ',';

        /// <summary>
        /// Given a list-items, concats them together using a separator character.
        /// Items are trimmed of leading and trailing whitespace and blank
        /// items are skipped.  Any pad-with-space will be applied after
        /// the separator.
        /// </summary>
        /// <param name="items">List of items to form into a separate list</param>
        /// <param name="separator">Separator character to use</param>
        /// <param name="padSeparator">If true, adds a space character after
        /// the character separator.</param>
        /// <returns></returns>
        public static string CreateSeparatedList(
            IEnumerable<string> items, char separator, bool padSeparator)
        {
            // With padSeparator set, a comma separator gives ", ", so items a and b join as "a,
            // b".
            string effectiveSeparator = separator + (padSeparator ? " " : "");
            string toReturn = "";
            if (items != null)
            {
                foreach (string item in items)
                {
                    // A null item throws here; the check above covers only a null collection.
                    string trimmedItem = item.Trim();
                    if (trimmedItem.Length > 0)
                    {
                        // The separator is added only between kept items, so blank entries never
                        // leave a doubled comma.
                        if (toReturn.Length > 0)
                        {
                            toReturn += effectiveSeparator;
                        }
                        toReturn += trimmedItem;
                    }
                }
            }
            return toReturn;
        }

        /// <summary>
        /// Creates text list of items separated by a comma and a space.
        /// Blank or whitespace entries not included.
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public static string CreateCommaSeparatedList(IEnumerable<string> items)
        {
            return CreateSeparatedList(items, CommaSeparator, true);
        }

        /// <summary>
        /// Splits a separator list into its components.  Trims any leading and
        /// trailing whitespace from individual elements.  Ignores blank list
        /// elements that result from different compositions of the list (
        /// such as input from users).
        /// </summary>
        /// <param name="separatedList"></param>
        /// <param name="separator"></param>
        /// <returns></returns>
        public static List<string> SplitSeparatedList(
            string separatedList, char separator)
        {
            // A null or blank input returns an empty list, never null.
            List<string> toReturn = new List<string>();
            if (separatedList != null)
            {
                // Splitting " a, ,b ," gives ["a", "b"], with blank pieces dropped after trimming.
                foreach (string item in separatedList.Split(separator))
                {
                    string trimmedItem = item.Trim();
                    if (trimmedItem.Length > 0)
                    {
                        toReturn.Add(trimmedItem);
                    }
                }
            }
            return toReturn;
        }

        /// <summary>
        /// Call of SplitSeparatedList() splitting on comma.
        /// </summary>
        /// <param name="commaSeparatedList"></param>
        /// <returns></returns>
        public static List<string> SplitCommaSeparatedList(string commaSeparatedList)
        {
            return SplitSeparatedList(commaSeparatedList, CommaSeparator);
        }


        /// <summary>
        /// Generic string to enum converter that will return a default value
        /// if the incoming string is null or does not match an enum constant.
        /// </summary>
        /// <typeparam name="TEnum"></typeparam>
        /// <param name="toConvert"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public static TEnum ToEnumValue<TEnum>(string toConvert, TEnum defaultValue)
        {
            // IsDefined is case-sensitive, but Parse is called with ignoreCase set. In practice
            // only exact-case names match, and others fall back to defaultValue. A numeric string
            // is accepted only if it equals a defined value.
            if (toConvert != null && Enum.IsDefined(typeof(TEnum), toConvert))
            {
                return (TEnum)Enum.Parse(typeof(TEnum), toConvert, true);
            }
            else return defaultValue;
        }
    }
}
