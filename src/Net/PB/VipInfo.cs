/*
 * Defines a protobuf-net message with a user's VIP state. It has a required user ID, level,
 * experience and remaining effective days. Optional fields hold the expiry date, last reward date,
 * login reward, second-money reward and make-up money, and a repeated list holds ItemPair login
 * reward items. Optional values sit in nullable fields; each getter returns 0 when absent, and the
 * ...Specified, ShouldSerialize... and Reset... members let protobuf-net skip or clear them. Field
 * numbers, not declaration order, set the wire layout, so makeUpMoney as field 10 comes after the
 * list at 9.
 */
using System;
using System.Collections.Generic;

namespace Galvaro.Net.PB
{

  [global::System.Serializable, global::ProtoBuf.ProtoContract()]
  public class VipInfo
  {
    private ulong _userID;
    private int _level;
    private int _exp;
    private int _leftEffectiveDays;
    private int? _expireDate;
    private int? _lastRewardDate;
    private long? _vipLoginReward;
    private long? _rewardSecondMoney;
    private long? _makeUpMoney;
    /// <summary>
    /// Created once and never replaced; protobuf-net adds deserialized items to this instance, so
    /// it is never null and stays empty when the message carries no items.
    /// </summary>
    private readonly List<ItemPair> _vipLoginRewardItem = new List<ItemPair>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"userID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ulong userID
    {
      get => _userID;
      set => _userID = value;
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get => _level;
      set => _level = value;
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int exp
    {
      get => _exp;
      set => _exp = value;
    }

    /// <summary>
    /// Required, so it is serialized even when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"leftEffectiveDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int leftEffectiveDays
    {
      get => _leftEffectiveDays;
      set => _leftEffectiveDays = value;
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"expireDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int expireDate
    {
      get => _expireDate ?? default(int);
      set => _expireDate = value;
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool expireDateSpecified
    {
      get => _expireDate != null;
      set
      {
        // Changes anything only when the requested presence differs from the current one: true on
        // an absent date stores 0, false stores null, and repeating the current state is a no-op.
        if (value == (_expireDate == null))
        {
          _expireDate = value ? this.expireDate : (int?) null;
        }
      }
    }

    private bool ShouldSerializeexpireDate() => expireDateSpecified;

    private void ResetexpireDate() => expireDateSpecified = false;

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"lastRewardDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int lastRewardDate
    {
      get => _lastRewardDate ?? default(int);
      set => _lastRewardDate = value;
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool lastRewardDateSpecified
    {
      get => _lastRewardDate != null;
      set
      {
        if (value == (_lastRewardDate == null))
        {
          _lastRewardDate = value ? this.lastRewardDate : (int?) null;
        }
      }
    }

    private bool ShouldSerializelastRewardDate() => lastRewardDateSpecified;

    private void ResetlastRewardDate() => lastRewardDateSpecified = false;

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"vipLoginReward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long vipLoginReward
    {
      // Returns 0 both for an explicit 0 and when no reward was sent; vipLoginRewardSpecified
      // tells the two apart.
      get => _vipLoginReward ?? default(long);
      set => _vipLoginReward = value;
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool vipLoginRewardSpecified
    {
      get => _vipLoginReward != null;
      set
      {
        if (value == (_vipLoginReward == null))
        {
          _vipLoginReward = value ? this.vipLoginReward : (long?) null;
        }
      }
    }

    private bool ShouldSerializevipLoginReward() => vipLoginRewardSpecified;

    private void ResetvipLoginReward() => vipLoginRewardSpecified = false;

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"rewardSecondMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long rewardSecondMoney
    {
      get => _rewardSecondMoney ?? default(long);
      set => _rewardSecondMoney = value;
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rewardSecondMoneySpecified
    {
      get => _rewardSecondMoney != null;
      set
      {
        if (value == (_rewardSecondMoney == null))
        {
          _rewardSecondMoney = value ? this.rewardSecondMoney : (long?) null;
        }
      }
    }

    private bool ShouldSerializerewardSecondMoney() => rewardSecondMoneySpecified;

    private void ResetrewardSecondMoney() => rewardSecondMoneySpecified = false;

    [global::ProtoBuf.ProtoMember(9, Name = @"vipLoginRewardItem")]
    public List<ItemPair> vipLoginRewardItem => _vipLoginRewardItem;

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"makeUpMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long makeUpMoney
    {
      get => _makeUpMoney ?? default(long);
      set => _makeUpMoney = value;
    }

    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool makeUpMoneySpecified
    {
      get => _makeUpMoney != null;
      set
      {
        if (value == (_makeUpMoney == null))
        {
          // Example: with makeUpMoney unset, makeUpMoneySpecified = true stores 0, so a 0 is then
          // written on the wire; setting it back to false clears it again.
          _makeUpMoney = value ? this.makeUpMoney : (long?) null;
        }
      }
    }

    private bool ShouldSerializemakeUpMoney() => makeUpMoneySpecified;

    private void ResetmakeUpMoney() => makeUpMoneySpecified = false;
  }
}
