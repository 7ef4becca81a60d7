/*
 * Holds the player's profile and currency values as settable properties. All numbers start at zero
 * and the nickname starts as an empty string.
 */
namespace Galvaro
{
	public class PlayerDataInfo
	{
        public ulong UserID { get; set; }
        public int AvatarIndex { get; set; }
        public string NickName { get; set; } = "";
        public int VIPExp { get; set; } = 0;
        public int VIPLeftEffectiveDays { get; set; } = 0;
        public int VIPLevel { get; set; } = 0;
        public long Money { get; set; } = 0;
        public long SecondMoney { get; set; } = 0;
        public long Redpacket { get; set; } = 0;
        public int NewGuideProgress { get; set; } = 0;  // 当前进度

        public PlayerDataInfo()
        {
            
        }
    }
}
