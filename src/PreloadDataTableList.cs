/*
 * Queues data table assets for preloading from a reader type. The table path is taken from a new
 * reader instance, and parse info names the type.
 */
using System;
using GameFramework.Resource;
using UnityEngine;

namespace Galvaro
{
    public class PreloadDataTableList : PreloadAssetList
    {
        public void AddOneAssetInfo(Type type)
        {
            // The type needs a public parameterless constructor and must implement ITableReader;
            // otherwise CreateInstance or the cast throws.
            ITableReader tableReader = (ITableReader)Activator.CreateInstance(type);
            PreloadAssetInfo assetInfo = new PreloadAssetInfo(
                tableReader.TablePath,
                0,
                GameEnumType.GAMEASSET_TYPE.PAT_SCRIPTABLE,
                type,
                new ParseConfigDataInfo(type.Name, type, tableReader, GameEnumType.GAMEASSET_TYPE.PAT_DATATABLE));
            mLisAssetInfo.Add(assetInfo);
        }
    }
}
