/*
 * Adds a LoadDictionary overload that resolves the dictionary asset from the name and load type
 * through AssetUtility. It then hands both to the component's own load method.
 */
using System.Runtime.CompilerServices;
using GameFramework;
using GameFramework.Localization;
using UnityEngine;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    public static class LocalizationExtension
    {
        public static void LoadDictionary(this LocalizationComponent localizationComponent, string dictionaryName, LoadType loadType, object userData = null)
        {
            // Null or empty names log a warning and return without loading anything.
            if (string.IsNullOrEmpty(dictionaryName))
            {
                Log.Warning("Dictionary name is invalid.");
                return;
            }

            localizationComponent.LoadDictionary(dictionaryName, AssetUtility.GetDictionaryAsset(dictionaryName, loadType), loadType, userData);
        }
    }
}
