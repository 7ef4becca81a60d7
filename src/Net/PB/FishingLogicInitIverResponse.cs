/*
 * Field-less message with Id 40029. Its serialized body is empty, so it carries nothing beyond its
 * Id, and Clear has no state to reset.
 */
using System;
using ProtoBuf;
using System.Xml.Serialization;
namespace Galvaro.Net.PB
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"FishingLogicInitIverResponse")]
    public class FishingLogicInitIverResponse : FishingMsgDataBase
    {
        public override int Id { get { return 40029; } }
        public override void Clear()
        {
            
        }
    }
}
