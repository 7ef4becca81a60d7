using Google.FlatBuffers;

/// <summary>
/// Reader of the skill table DTSkillInfo. SKILL_TYPE holds the pause types that the stopping-time
/// skill passes through GameLogicComponent.PauseGameLogic/ResumeGameLogic (0 is a plain pause).
/// </summary>
public class DTSkillInfoTableReader : TableReader<GameConfig.DTSkillInfo, GameConfig.DTSkillInfoList, DTSkillInfoTableReader>
{
    public enum SKILL_TYPE
    {
        DO_THING_1 = 1,
        DO_THING_2 = 2,
    }

    public override string TablePath
    {
        get { return "Assets/GameAssets/DataTables/bytes/DTSkillInfo.bytes"; }
    }

    protected override GameConfig.DTSkillInfo? GetData(GameConfig.DTSkillInfoList dataList, int i)
    {
        return dataList.Data(i);
    }

    protected override int GetDataLength(GameConfig.DTSkillInfoList dataList)
    {
        return dataList.DataLength;
    }

    protected override uint GetKey(GameConfig.DTSkillInfo data)
    {
        return data.Id;
    }

    protected override GameConfig.DTSkillInfoList GetTableDataList(ByteBuffer byteBuffer)
    {
        return GameConfig.DTSkillInfoList.GetRootAsDTSkillInfoList(byteBuffer);
    }
}
