using System;
using System.Collections.Generic;
using UnityEngine;
using UnityGameFramework.Runtime;

namespace Galvaro
{
    /// <summary>
    /// Holds the FlatBuffers data tables that GameDataComponent has loaded, one reader per reader
    /// type.
    /// </summary>
    public class DataTableAssets
    {
        private readonly Dictionary<Type, ITableReader> mDicTableReaders = new Dictionary<Type, ITableReader>();

        /// <summary>
        /// The asset is the table's .bytes as a TextAsset; UserData is the reader that
        /// PreloadDataTableList created and ConfigClassType its type. A later load of the same
        /// type replaces the earlier one.
        /// </summary>
        public void ParseDataTable(object asset, ParseConfigDataInfo parseConfigDataInfo)
        {
            ITableReader tableReader = (ITableReader)parseConfigDataInfo.UserData;
            tableReader.ParseTable(((TextAsset)asset).bytes);
            mDicTableReaders[parseConfigDataInfo.ConfigClassType] = tableReader;
            Log.Debug("DataTableAssets::ParseDataTable! {0}", parseConfigDataInfo.ConfigName);
        }

        /// <summary>
        /// The loaded reader of type T, or null while that table is not loaded.
        /// </summary>
        public T GetDataTableReader<T>() where T : class, ITableReader
        {
            ITableReader tableReader;
            mDicTableReaders.TryGetValue(typeof(T), out tableReader);
            return tableReader as T;
        }

        public bool IsDataTableLoaded<T>() where T : class, ITableReader
        {
            return mDicTableReaders.ContainsKey(typeof(T));
        }
    }
}
