/*
 * Holds three optional int amounts: a single-payment upper limit, a monthly upper limit and a
 * monthly amount. Each uses a nullable backing field. Its Specified property and its
 * ShouldSerialize and Reset methods all test or change that nullable, so protobuf-net writes only
 * the values that were set. The class does no arithmetic between the three.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Xml.Serialization;

namespace Galvaro.Net.PB
{
    /// <summary>
    /// 支付限额
    /// </summary>
    [Serializable, ProtoContract(Name = @"RealNamePayInfo")]
    public partial class RealNamePayInfo 
    {
        /// <summary>
        /// Null means not sent. The getters turn null into 0, so a limit of 0 and a missing limit
        /// read the same unless the matching Specified property is checked.
        /// </summary>
        private int? _singlePayMoneyUpperLimit;
        private int? _monthPayMoneyUpperLimit;
        private int? _monthPayMoney;

        [ProtoMember(1, IsRequired = false, Name = @"singlePayMoneyUpperLimit", DataFormat = DataFormat.TwosComplement)]
        public int singlePayMoneyUpperLimit
        {
            get { return this._singlePayMoneyUpperLimit ?? default(int); }
            set { this._singlePayMoneyUpperLimit = value; }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool singlePayMoneyUpperLimitSpecified
        {
            get { return this._singlePayMoneyUpperLimit != null; }
            // Example: with the field null, setting true stores 0. With the field holding 300,
            // setting true leaves 300 and setting false restores null.
            set { if (value == (this._singlePayMoneyUpperLimit == null)) this._singlePayMoneyUpperLimit = value ? this.singlePayMoneyUpperLimit : (int?)null; }
        }

        private bool ShouldSerializesinglePayMoneyUpperLimit() { return singlePayMoneyUpperLimitSpecified; }
        /// <summary>
        /// Reset makes the value absent rather than 0, by going through the Specified setter.
        /// </summary>
        private void ResetsinglePayMoneyUpperLimit() { singlePayMoneyUpperLimitSpecified = false; }

        [ProtoMember(2, IsRequired = false, Name = @"monthPayMoneyUpperLimit", DataFormat = DataFormat.TwosComplement)]
        public int monthPayMoneyUpperLimit
        {
            get { return this._monthPayMoneyUpperLimit ?? default(int); }
            set { this._monthPayMoneyUpperLimit = value; }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool monthPayMoneyUpperLimitSpecified
        {
            get { return this._monthPayMoneyUpperLimit != null; }
            set { if (value == (this._monthPayMoneyUpperLimit == null)) this._monthPayMoneyUpperLimit = value ? this.monthPayMoneyUpperLimit : (int?)null; }
        }

        private bool ShouldSerializemonthPayMoneyUpperLimit() { return monthPayMoneyUpperLimitSpecified; }
        private void ResetmonthPayMoneyUpperLimit() { monthPayMoneyUpperLimitSpecified = false; }

        [ProtoMember(3, IsRequired = false, Name = @"monthPayMoney", DataFormat = DataFormat.TwosComplement)]
        public int monthPayMoney
        {
            get { return this._monthPayMoney ?? default(int); }
            set { this._monthPayMoney = value; }
        }

        [XmlIgnore]
        [Browsable(false)]
        public bool monthPayMoneySpecified
        {
            get { return this._monthPayMoney != null; }
            // The same property, Specified, ShouldSerialize and Reset set repeats for each field.
            // Adding a field means copying all four members with the new name and field number.
            set { if (value == (this._monthPayMoney == null)) this._monthPayMoney = value ? this.monthPayMoney : (int?)null; }
        }

        private bool ShouldSerializemonthPayMoney() { return monthPayMoneySpecified; }
        private void ResetmonthPayMoney() { monthPayMoneySpecified = false; }

    }
}
