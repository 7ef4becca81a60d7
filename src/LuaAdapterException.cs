/*
 * Exception raised for Lua adapter errors. It includes helpers that build a message from a null
 * flag, or from an index and an array size.
 */
using System;
using UnityEngine;

namespace Galvaro
{ 
    public class LuaAdapterException : Exception
    {
        public LuaAdapterException(string message) : base(message)
        {
        }

        /// <summary>
        /// Returns "ptr is null" when isNull is true. Otherwise it reports both numbers: index 5
        /// with arrSize 3 gives "index error 5 3".
        /// </summary>
        public static string GenMessage(bool isNull, int index, uint arrSize)
        {
            if (isNull)
            {
                return string.Format("ptr is null");
            }
            else
            {
                return string.Format("index error {0} {1}", index, arrSize);
            }
        }

        /// <summary>
        /// Returns without action when isNull is true. When isNull is false it always throws,
        /// whatever the index and arrSize values are.
        /// </summary>
        public static void ThrowIfNeeded(bool isNull, int index, uint arrSize)
        {
            if (isNull)
            {
                return;
            }

            throw new LuaAdapterException(string.Format("index error {0} {1}", index, arrSize));
        }
    }
}
