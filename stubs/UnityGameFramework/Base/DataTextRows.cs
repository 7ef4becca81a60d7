// Stand-in for the Game Framework's Unity layer: the text layout of config and dictionary files (the same as
// the launch config's): one entry per line, four tab-separated columns with the name in the second and the
// value in the fourth; empty lines and lines starting with '#' are skipped.
using System;

namespace UnityGameFramework.Runtime
{
    internal static class DataTextRows
    {
        private static readonly string[] RowSeparators = { "\r\n", "\r", "\n" };

        /// <summary>
        /// Hands each entry to addRow. A malformed line or a refused entry stops the parse (the entries
        /// before it stay) and is returned as an error message; null when every line was taken.
        /// </summary>
        public static string Parse(string text, Func<string, string, bool> addRow)
        {
            if (text == null)
            {
                return "Text is invalid.";
            }

            foreach (string row in text.Split(RowSeparators, StringSplitOptions.None))
            {
                if (row.Length == 0 || row[0] == '#')
                {
                    continue;
                }

                string[] columns = row.Split('\t');
                if (columns.Length != 4)
                {
                    return string.Format("Can not parse row '{0}'.", row);
                }

                if (!addRow(columns[1], columns[3]))
                {
                    return string.Format("Can not add '{0}' which may be invalid or duplicate.", columns[1]);
                }
            }

            return null;
        }
    }
}
