/*
 * Plain data object with five public string fields, each initialised to an empty string rather
 * than null; it has no behaviour.
 */
namespace Galvaro
{
    public class DoPaySingleItemInfo
    {
        // 支付渠道
        public string PayChannelType = string.Empty;

        // 商品类型
        public string ProductType = string.Empty;

        // 商品ID
        public string ProductID = string.Empty;

        // 商品价格
        public string Price = string.Empty;

        // 商品名称
        public string ProductName = string.Empty;
    }
}
