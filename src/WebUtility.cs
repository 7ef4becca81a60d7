/*
 * Thin wrappers over Uri.EscapeDataString and Uri.UnescapeDataString that percent-encode and
 * decode strings, so a space becomes %20 and back.
 */
using System;
using System.Net;

namespace Galvaro
{
    public static class WebUtility
    {
        public static string EscapeString(string stringToEscape)
        {
            return Uri.EscapeDataString(stringToEscape);
        }

        public static string UnescapeString(string stringToUnescape)
        {
            return Uri.UnescapeDataString(stringToUnescape);
        }
    }
}
