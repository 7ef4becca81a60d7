using System.Collections.Generic;
using System.Globalization;
using LitJson;

namespace Galvaro
{
    /// <summary>
    /// Extension helpers: typed reads of LitJson values, string setting values and dictionaries.
    /// </summary>
    public static class UnityExtention
    {
        /// <summary>
        /// The value as int; a number written as text ("12") is parsed. Null or unparsable gives 0.
        /// </summary>
        public static int GetInt(this JsonData jsonData)
        {
            if (jsonData == null)
            {
                return 0;
            }

            if (jsonData.IsInt)
            {
                return (int)jsonData;
            }

            if (jsonData.IsLong)
            {
                return (int)(long)jsonData;
            }

            if (jsonData.IsDouble)
            {
                return (int)(double)jsonData;
            }

            return jsonData.IsString ? ((string)jsonData).GetIntValue() : 0;
        }

        /// <summary>
        /// The value as text; numbers and booleans give their JSON text, null gives null.
        /// </summary>
        public static string GetString(this JsonData jsonData)
        {
            if (jsonData == null)
            {
                return null;
            }

            return jsonData.IsString ? (string)jsonData : jsonData.ToJson();
        }

        /// <summary>
        /// The value as bool; a number is true when not 0, text "true"/"1" is true.
        /// </summary>
        public static bool GetBool(this JsonData jsonData)
        {
            if (jsonData == null)
            {
                return false;
            }

            if (jsonData.IsBoolean)
            {
                return (bool)jsonData;
            }

            if (jsonData.IsInt || jsonData.IsLong || jsonData.IsDouble)
            {
                return jsonData.GetInt() != 0;
            }

            return jsonData.IsString && ((string)jsonData).GetBoolValue();
        }

        public static int GetIntValue(this string strValue)
        {
            int nValue;
            int.TryParse(strValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out nValue);
            return nValue;
        }

        public static float GetFloatValue(this string strValue)
        {
            float fValue;
            float.TryParse(strValue, NumberStyles.Float, CultureInfo.InvariantCulture, out fValue);
            return fValue;
        }

        /// <summary>
        /// "true" (any case) or a non-zero number is true.
        /// </summary>
        public static bool GetBoolValue(this string strValue)
        {
            bool bValue;
            if (bool.TryParse(strValue, out bValue))
            {
                return bValue;
            }

            return strValue.GetIntValue() != 0;
        }

        /// <summary>
        /// Adds the pair only when the key is not there yet; returns whether it was added.
        /// </summary>
        public static bool TryAddValue<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key, TValue value)
        {
            if (dictionary.ContainsKey(key))
            {
                return false;
            }

            dictionary.Add(key, value);
            return true;
        }
    }
}
