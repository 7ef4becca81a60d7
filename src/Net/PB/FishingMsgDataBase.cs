/*
 * Base class for numbered packets, deriving from GameFramework.Network.Packet and implementing
 * protobuf-net's IExtensible. Subclasses override Id with a fixed number, and CommandID falls back
 * to that number unless a non-zero value is set. nCommandID has no ProtoMember, so it never enters
 * the serialized body.
 */
namespace Galvaro.Net.PB
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract()]
    public abstract class FishingMsgDataBase : GameFramework.Network.Packet, global::ProtoBuf.IExtensible
    {
        private uint nCommandID;
        /// <summary>
        /// Without an override, Id reads nCommandID and so follows CommandID's setter. A subclass
        /// that overrides Id keeps its fixed number even after CommandID is set. For example,
        /// FishingLogoutRequest still reports Id 40028.
        /// </summary>
        public override int Id
        {
            get { return (int)nCommandID; }
        }
        public uint CommandID { 
            get
            {
                // Zero means unset, so this falls back to Id, the fixed number a concrete packet
                // overrides it with.
                if(nCommandID == 0)
                {
                   return (uint)Id;
                }
                return nCommandID;
            }
            set
            {
                nCommandID = value;
            }
        }

        /// <summary>
        /// Empty in the base class; a call only has an effect in a subclass that overrides it.
        /// </summary>
        public virtual void RegisterToChannelHelper(Galvaro.Net.NetworkChannelHelper channelHelper)
        {
            
        }

        public FishingMsgDataBase() {
            m_ExtensionObject = null;
        }
        /// <summary>
        /// Every packet reports PacketHttpType.False unless a subclass overrides this.
        /// </summary>
        public virtual Galvaro.PacketHttpType PacketHttpType
        {
            get { return Galvaro.PacketHttpType.False; }
        }
        /// <summary>
        /// Starts null. protobuf-net creates it on demand through GetExtensionObject to hold fields
        /// whose tags the subclass does not declare.
        /// </summary>
        private global::ProtoBuf.IExtension m_ExtensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref m_ExtensionObject, createIfMissing); }
    }
}
