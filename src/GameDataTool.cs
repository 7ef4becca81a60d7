/*
 * Debug overlay that shows live player data from the GameData component. Start finds the scene
 * objects by name, gathers the Text children of the scroll panel and moves the panel off-screen.
 * Update rewrites the player text every frame, and ToolSwitch slides the panel between a hidden
 * position and a visible one.
 */
using UnityEngine;
using UnityEngine.UI;
using Galvaro;

/// <summary>
/// 游戏数据工具
/// </summary>
public class GameDataTool : MonoBehaviour
{
    /// <summary>
    /// 显示内容列表
    /// </summary>
    Text[] mTextArray = new Text[6];
    /// <summary>
    /// Object named ScrollRectPanel; its Text children, in hierarchy order, become the display
    /// slots.
    /// </summary>
    GameObject mToolGameObject;
    GameObject mPanel;
    /// <summary>
    /// 开关信息
    /// </summary>
    private bool mSwitch;

    /// <summary>
    /// 数据器件
    /// </summary>
    private GameDataComponent t;
    /// <summary>
    /// RectTransform of the object named RectPanel; its x position alone records whether the tool
    /// is shown.
    /// </summary>
    private RectTransform rect;
    /// <summary>
    /// 开始
    /// </summary>
    void Start()
    {
        t = GameEntry.GameData;
        mSwitch = false;
        mPanel = GameObject.Find("RectPanel");
        mToolGameObject = GameObject.Find("ScrollRectPanel");
        rect = mPanel.GetComponent<RectTransform>();
        // Replaces the preallocated array, so the number of slots equals the number of Text
        // children found; each Show method writes one fixed index.
        mTextArray = mToolGameObject.GetComponentsInChildren<Text>();
        //初始化隐藏
        if (mToolGameObject != null)
        {
            // x = -1000 puts the panel out of view; ToolSwitch treats any x other than 360 as
            // hidden.
            rect.position = new Vector2(-1000, 720);
        }
    }

    /// <summary>
    /// 更新
    /// </summary>
    void Update()
    {
        //刷新玩家数据信息
        ShowPlayerData();
    }

    /// <summary>
    /// 展示玩家数据
    /// </summary>
    void ShowPlayerData()
    {
        // Rebuilt each frame from t.PlayerData, so the text follows changes without any event
        // wiring.
        mTextArray[0].text =
            $"PlayerData\r\n" +
            $"UserID:{t.PlayerData.UserID}\r\n" +
            $"AircraftID:{t.PlayerData.AircraftID}\r\n" +
            $"GunIndex:{t.PlayerData.GunIndex}\r\n" +
            $"        ";
    }

    /// <summary>
    /// 展示轨迹信息
    /// </summary>
    void ShowTracksInfo()
    {
        mTextArray[1].text = $"TracksInfo\r\n" +
            $"        ";
    }

    /// <summary>
    /// 展示数据表信息
    /// </summary>
    void ShowDataTableInfo()
    {
        mTextArray[2].text = $"DataTableInfo\r\n" +
            $"        ";
    }

    /// <summary>
    /// 展示关卡数据
    /// </summary>
    void ShowTollgateData()
    {
        mTextArray[3].text = $"TollgateData\r\n" +
            $"        ";
    }

    /// <summary>
    /// 展示设置数据
    /// </summary>
    void ShowSettingData()
    {
        mTextArray[4].text = $"SettingData\r\n" +
            $"        ";
    }

    /// <summary>
    /// 展示服务器数据
    /// </summary>
    void ShowSeverData()
    {
        mTextArray[5].text = $"SeverData\r\n" +
            $"        ";
    }

    /// <summary>
    /// 展示服务器缓存数据
    /// </summary>
    void ShowServerDataCache()
    {
        mTextArray[6].text =
            $"ServerDataCache\r\n" +
            $"        ";
    }

    /// <summary>
    /// 工具开关
    /// </summary>
    public void ToolSwitch()
    {
        // Exact float comparison with 360, the value set by the else branch. For example, a start
        // position of x = -1000 makes the first call move the panel to (360, 720), and the second
        // call moves it back. mSwitch mirrors the new state.
        if (rect.position.x == 360)
        {
            rect.position = new Vector2(-1000, 720);
            mSwitch = false;
        }
        else
        {
            rect.position = new Vector2(360, 720);
            mSwitch = true;
        }
    }
}
