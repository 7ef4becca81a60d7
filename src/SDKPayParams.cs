/*
 * Holds the values of one payment order: channel, app and partner ids, prepay id, package, nonce,
 * timestamp, signature, seller, order, user, price and product data. Each value is a plain
 * auto-property with no checks. Clear resets all sixteen, so one instance can be reused from order
 * to order.
 */
using UnityEngine;

namespace Galvaro
{
    public class SDKPayParams
    {
        /// <summary>
        /// This is the only numeric field, so Clear sets it to 0 and not to an empty string.
        /// </summary>
        public int TaskSerialID
        {
            get;
            set;
        }

        public string PayChannelType
        {
            get;
            set;
        }

        public string AppId
        {
            get;
            set;
        }

        public string PartnerId
        {
            get;
            set;
        }

        public string PrepayId
        {
            get;
            set;
        }

        public string Package
        {
            get;
            set;
        }

        public string NonceStr
        {
            get;
            set;
        }

        /// <summary>
        /// The timestamp is kept as text like every field but the serial, so nothing here parses it
        /// or checks its range.
        /// </summary>
        public string TimeStamp
        {
            get;
            set;
        }

        public string Sign
        {
            get;
            set;
        }

        public string Aliseller
        {
            get;
            set;
        }

        public string OrderID
        {
            get;
            set;
        }

        public string UserID
        {
            get;
            set;
        }

        /// <summary>
        /// The price is held as text, so this class neither parses nor checks it.
        /// </summary>
        public string Price
        {
            get;
            set;
        }
        public string GoodID
        {
            get;
            set;
        }

        public string ProductType
        {
            get;
            set;
        }

        public string ProductID
        {
            get;
            set;
        }

        /// <summary>
        /// Sets each string to empty, not null. A fresh instance still holds null strings until
        /// Clear runs or each value is set.
        /// </summary>
        public void Clear()
        {
            UserID = string.Empty;
            PayChannelType = string.Empty;
            AppId = string.Empty;
            PartnerId = string.Empty;
            PrepayId = string.Empty;
            Package = string.Empty;
            NonceStr = string.Empty;
            TimeStamp = string.Empty;
            Sign = string.Empty;
            Aliseller = string.Empty;
            TaskSerialID = 0;
            OrderID = string.Empty;
            Price = string.Empty;
            GoodID = string.Empty;
            ProductType = string.Empty;
            ProductID = string.Empty;
        }
    }
}
