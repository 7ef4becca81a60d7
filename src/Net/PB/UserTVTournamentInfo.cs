/*
 * Defines a protobuf-net message with a user's TV tournament record for one game: tournament type,
 * score, and win and lose counts. All six members are required and backed by plain non-nullable
 * fields, so there is no presence tracking. Every field is written on serialization, and one never
 * set reads as 0.
 */
namespace Galvaro.Net.PB
{

  [global::System.Serializable, global::ProtoBuf.ProtoContract()]
  public class UserTVTournamentInfo
  {
    private ulong _userID;
    private int _gameID;
    private long _tvTournamentType;
    private long _tvTournamentScore;
    private int _tvTournamentWinCount;
    private int _tvTournamentLoseCount;
    /// <summary>
    /// userID is unsigned; TwosComplement encodes it as a plain varint, the same as the signed
    /// members.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong userID
    {
      get { return _userID; }
      set { _userID = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"gameID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gameID
    {
      get { return _gameID; }
      set { _gameID = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"tvTournamentType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long tvTournamentType
    {
      get { return _tvTournamentType; }
      set { _tvTournamentType = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"tvTournamentScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long tvTournamentScore
    {
      get { return _tvTournamentScore; }
      set { _tvTournamentScore = value; }
    }
    /// <summary>
    /// Wins and losses are stored as separate fields; no total is kept.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"tvTournamentWinCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int tvTournamentWinCount
    {
      get { return _tvTournamentWinCount; }
      set { _tvTournamentWinCount = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"tvTournamentLoseCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int tvTournamentLoseCount
    {
      get { return _tvTournamentLoseCount; }
      set { _tvTournamentLoseCount = value; }
    }
  }
}
