/*
 * Describes one config load: the asset name, the class the asset is expected to be, caller data,
 * and the asset kind that picks the parser in GameDataComponent.
 */
using System;

namespace Galvaro
{
    /// <summary>
    /// 解析数据源信息
    /// </summary>
    public class ParseConfigDataInfo
    {
        public string ConfigName             //加载Asset的名字
        {
            get;
            private set;
        }

        /// <summary>
        /// Set only by the constructor; TracksDataAssets compares it for exact type equality to
        /// pick a slot.
        /// </summary>
        public Type ConfigClassType { get;   //数据源元素ClassType 原始数据Asset对应的类
        }

        public object UserData               //下载Asset的借口回调对象 类似一个简单的索引
        {
            get;
            private set;
        }

        public GameEnumType.GAMEASSET_TYPE DataType //Asset类型
        {
            get;
            private set;
        }


        public ParseConfigDataInfo(string configName, Type type, object userData, GameEnumType.GAMEASSET_TYPE dataType)
        {
            ConfigName = configName;
            ConfigClassType = type;
            UserData = userData;
            DataType = dataType;
        }

        public void Clear()
        {
            // ConfigClassType is kept, and PAT_NORMAL falls into the default branch of
            // GameDataComponent's kind switch.
            ConfigName = null;
            UserData = null;
            DataType = GameEnumType.GAMEASSET_TYPE.PAT_NORMAL;
        }
    }
}
