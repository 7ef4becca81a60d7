/*
 * On Start, this component runs its track-load and script-setup steps once, then calls
 * MainLogicUpdate every 0.05 seconds. The three static asset fields hold random-track, script and
 * aircraft-track data shared by all instances. LoadAllTracks only writes a log line.
 */
using UnityGameFramework.Runtime;
using UnityEngine;

namespace Galvaro
{
    public class TracksLoadTest : MonoBehaviour
    {
        /// <summary>
        /// 脚本转化管理器
        /// </summary>
        private GameScriptManager mScriptManager = new GameScriptManager();

        /// <summary>
        /// 随机Track表数据
        /// </summary>
        public static TracksDataRandswatchAsset mRandswatchAsset = null;

        /// <summary>
        /// 逻辑Script表数据
        /// </summary>
        public static TracksDataScriptAsset mScriptAsset = null;

        /// <summary>
        /// 飞机Track轨迹表数据
        /// </summary>
        public static TracksDataTrackAsset mTrackAsset = null;

        private void Start()
        {
            LoadAllTracks();
            InitScriptInfo();
            // Starts at once and repeats 20 times a second; Unity finds the method by its name
            // string.
            InvokeRepeating("MainLogicUpdate", 0, 0.05f);
        }

        private void InitScriptInfo()
        {
        }

        void MainLogicUpdate()
        {
        }

        void LoadAllTracks()
        {
            UnityEngine.Debug.Log("LoadAllTracks finished!");
        }
    }
}
