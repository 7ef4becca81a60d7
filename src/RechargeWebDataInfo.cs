/*
 * A pooled tag that holds a recharge task's serial id; Create takes an instance from the reference
 * pool, and Clear resets the id to zero on release.
 */
using GameFramework;

namespace Galvaro
{
    public class RechargeWebDataInfo : IReference
    {
        public int SerialID { get; set; }

        public void Clear()
        {
            SerialID = 0;
        }

        public static RechargeWebDataInfo Create(int nSerialID)
        {
            RechargeWebDataInfo DataInfo = ReferencePool.Acquire<RechargeWebDataInfo>();
            DataInfo.SerialID = nSerialID;
            return DataInfo;
        }
    }


}
