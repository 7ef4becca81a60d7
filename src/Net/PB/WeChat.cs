/*
 * Defines two protobuf-net messages for WeChat sign-in: WeChatAuthInfo carries an app ID and a
 * code, and WeChatLoginInfo carries a union ID and an access token. All four members are required
 * string fields with plain getters and setters and no presence tracking.
 */
namespace Galvaro.Net.PB
{

  [global::System.Serializable, global::ProtoBuf.ProtoContract()]
  public class WeChatAuthInfo {
    private string _appid;
    private string _code;
    /// <summary>
    /// DataFormat.Default writes each string as a length-prefixed UTF-8 field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"appid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string appid
    {
      get { return _appid; }
      set { _appid = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string code
    {
      get { return _code; }
      set { _code = value; }
    }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract()]
  public class WeChatLoginInfo {
    private string _unionID;
    /// <summary>
    /// Held and serialized as given, with no checks on its content.
    /// </summary>
    private string _accessToken;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"unionID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string unionID
    {
      get { return _unionID; }
      set { _unionID = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"accessToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string accessToken
    {
      get { return _accessToken; }
      set { _accessToken = value; }
    }
  }

}
