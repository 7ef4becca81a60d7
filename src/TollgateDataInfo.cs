/*
 * Holds the ids and status for one tollgate. The constructor's defaults are tollgate 1, randswatch
 * 1, and zero for the lineup, start frame and status.
 */
namespace Galvaro
{
    public class TollgateDataInfo
    {
        public int TollgateID { get; set; }
        public int RandswatchID { get; set; }
        public int LineupID { get; set; }
        public int StartFrameIndex { get; set; }
        public int TollgateSatus { get; set; }

        public TollgateDataInfo(int tollgateID = 1, int randswatchID = 1, int lineupID = 0, int startFrameIndex = 0, int tollgateStatus = 0)
        {
            TollgateID = tollgateID;
            RandswatchID = randswatchID;
            LineupID = lineupID;
            StartFrameIndex = startFrameIndex;
            TollgateSatus = tollgateStatus;
        }
    }
}
