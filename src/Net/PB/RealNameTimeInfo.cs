/*
 * Holds four optional integer values carried as a protobuf message, two 32-bit and two 64-bit.
 * Each value sits in a nullable backing field, where null means absent. The public property reads
 * 0 when absent and marks the value present on any write, while its Specified companion reports or
 * toggles presence. The private ShouldSerialize and Reset methods follow naming patterns that
 * serializers and designers find by reflection, and both go through Specified.
 */
using ProtoBuf;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Galvaro.Net.PB
{
	[ProtoContract]
	[Serializable]
	public class RealNameTimeInfo
	{
		/// <summary>
		/// TwosComplement is the plain varint encoding, so a negative value takes ten bytes on the
		/// wire.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = "forbidLoginBeginTime", DataFormat = DataFormat.TwosComplement)]
		public int forbidLoginBeginTime
		{
			get
			{
				// An absent value and an explicit 0 both read as 0 here; only
				// forbidLoginBeginTimeSpecified tells them apart.
				return (this._forbidLoginBeginTime == null) ? 0 : this._forbidLoginBeginTime.GetValueOrDefault();
			}
			set
			{
				// Writing even 0 makes the value present, so it will be serialized.
				this._forbidLoginBeginTime = new int?(value);
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool forbidLoginBeginTimeSpecified
		{
			get
			{
				return this._forbidLoginBeginTime != null;
			}
			set
			{
				// Acts only when the requested state differs from the current one: true on an
				// absent value stores 0, the getter's default; true on a stored 5 keeps 5; false
				// clears to null.
				if (value == (this._forbidLoginBeginTime == null))
				{
					this._forbidLoginBeginTime = ((!value) ? null : new int?(this.forbidLoginBeginTime));
				}
			}
		}

		private bool ShouldSerializeforbidLoginBeginTime()
		{
			return this.forbidLoginBeginTimeSpecified;
		}

		private void ResetforbidLoginBeginTime()
		{
			this.forbidLoginBeginTimeSpecified = false;
		}

		/// <summary>
		/// Tag 2 repeats the presence logic of tag 1.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name = "forbidLoginEndTime", DataFormat = DataFormat.TwosComplement)]
		public int forbidLoginEndTime
		{
			get
			{
				return (this._forbidLoginEndTime == null) ? 0 : this._forbidLoginEndTime.GetValueOrDefault();
			}
			set
			{
				this._forbidLoginEndTime = new int?(value);
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool forbidLoginEndTimeSpecified
		{
			get
			{
				return this._forbidLoginEndTime != null;
			}
			set
			{
				if (value == (this._forbidLoginEndTime == null))
				{
					this._forbidLoginEndTime = ((!value) ? null : new int?(this.forbidLoginEndTime));
				}
			}
		}

		private bool ShouldSerializeforbidLoginEndTime()
		{
			return this.forbidLoginEndTimeSpecified;
		}

		private void ResetforbidLoginEndTime()
		{
			this.forbidLoginEndTimeSpecified = false;
		}

		/// <summary>
		/// Tags 3 and 4 hold 64-bit values but otherwise repeat the same presence logic.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name = "dailyGameTimeUpperLimit", DataFormat = DataFormat.TwosComplement)]
		public long dailyGameTimeUpperLimit
		{
			get
			{
				return (this._dailyGameTimeUpperLimit == null) ? 0L : this._dailyGameTimeUpperLimit.GetValueOrDefault();
			}
			set
			{
				this._dailyGameTimeUpperLimit = new long?(value);
			}
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool dailyGameTimeUpperLimitSpecified
		{
			get
			{
				return this._dailyGameTimeUpperLimit != null;
			}
			set
			{
				if (value == (this._dailyGameTimeUpperLimit == null))
				{
					this._dailyGameTimeUpperLimit = ((!value) ? null : new long?(this.dailyGameTimeUpperLimit));
				}
			}
		}

		private bool ShouldSerializedailyGameTimeUpperLimit()
		{
			return this.dailyGameTimeUpperLimitSpecified;
		}

		private void ResetdailyGameTimeUpperLimit()
		{
			this.dailyGameTimeUpperLimitSpecified = false;
		}

		[ProtoMember(4, IsRequired = false, Name = "dailyGameTime", DataFormat = DataFormat.TwosComplement)]
		public long dailyGameTime
		{
			get
			{
				return (this._dailyGameTime == null) ? 0L : this._dailyGameTime.GetValueOrDefault();
			}
			set
			{
				this._dailyGameTime = new long?(value);
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public bool dailyGameTimeSpecified
		{
			get
			{
				return this._dailyGameTime != null;
			}
			set
			{
				if (value == (this._dailyGameTime == null))
				{
					this._dailyGameTime = ((!value) ? null : new long?(this.dailyGameTime));
				}
			}
		}

		private bool ShouldSerializedailyGameTime()
		{
			return this.dailyGameTimeSpecified;
		}

		private void ResetdailyGameTime()
		{
			this.dailyGameTimeSpecified = false;
		}

		/// <summary>
		/// Null here makes the matching Specified property and ShouldSerialize method return false.
		/// </summary>
		private int? _forbidLoginBeginTime;

		private int? _forbidLoginEndTime;

		private long? _dailyGameTimeUpperLimit;

		private long? _dailyGameTime;
	}
}
