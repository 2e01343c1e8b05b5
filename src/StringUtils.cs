using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Rain
{
    public static class StringUtils
    {
        public const string EllipsisStr = "...";

        /// <summary>
        /// A name split into its base and its trailing number suffix "(k)", for example "Math(2)".
        /// </summary>
        public class NameString
        {
            public string Base { get; set; }
        }

        /// <summary>
        /// Returns s when it has at most maxLength characters, else its first maxLength characters
        /// followed by EllipsisStr.
        /// </summary>
        public static string GetString_CharacterEllipsis(string s, int maxLength)
        {
            if (s.Length <= maxLength)
            {
                return s;
            }
            return s.Substring(0, maxLength) + EllipsisStr;
        }

        /// <summary>
        /// "Math(2)" has the base "Math"; a name without a number suffix is its own base.
        /// </summary>
        public static NameString CalcNameString(string name)
        {
            Match m = Regex.Match(name, @"^(.*)\(\d+\)$", RegexOptions.Singleline);
            return new NameString { Base = m.Success ? m.Groups[1].Value : name };
        }

        /// <summary>
        /// Returns name when no existing name equals it. Otherwise conflict is true and the result
        /// is the first "Base(k)", k = 1, 2, ..., that is not taken.
        /// </summary>
        public static string GetName(string name, List<string> existing, out bool conflict)
        {
            conflict = existing.Contains(name);
            if (!conflict)
            {
                return name;
            }
            string baseName = CalcNameString(name).Base;
            int k = 1;
            while (existing.Contains(baseName + "(" + k + ")"))
            {
                k++;
            }
            return baseName + "(" + k + ")";
        }
    }
}
