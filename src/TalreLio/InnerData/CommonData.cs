/*
 * Shared enums and string constants for payment channels, trade status, and interface or trade
 * type names.
 */
namespace TalreLio.InnerData
{
    public enum ChannelType
    {
        /// <summary>
        /// The Description strings hold channel codes; GetChannelType returns codes through its own
        /// switch and does not read these attributes.
        /// </summary>
        [System.ComponentModel.Description("WECHAT")]
        CT_WX = 1,//微信
        [System.ComponentModel.Description("ALIPAY")]
        CT_ZFB = 2,//支付宝
        [System.ComponentModel.Description("YLEWM")]
        CT_YLEWM = 3,//银联二维码
        [System.ComponentModel.Description("BANK")]
        CT_BANK = 4,//银联卡
        [System.ComponentModel.Description("OTHER")]
        CT_OTHERS = 5,//其它
    }

    public enum TradeStatus
    {
        /// <summary>
        /// Failure is 0, so a default-initialized TradeStatus reads as failed.
        /// </summary>
        TS_FAILED = 0,//失败
        TS_SUCCESS = 1,//成功
        TS_NEEDQUERY = 2,//待查询
        TS_UNKNOWN = 3//未知
    }

    public class CommonData
    {
        public const string TRADETYPE_SALE = "SALE";  //交易
        public const string TRADETYPE_QUERY = "SALEQUERY"; //交易查询
        public const string TRADETYPE_REFUND = "REFUND"; //退款
        public const string TRADETYPE_REFUNDQUERY = "REFUNDQUERY"; //退款查询

        public const string INTERFACE_GETMEM = "GETMEM"; //接口大类，同样的放一起
        public const string INTERFACE_ADDSALERECORD = "ADDSALERECORD";//积分
        public const string INTERFACE_ORDERRETURN = "ORDERRETURN";//退款通知接口
        public const string INTERFACE_PROCESSVOUCHER = "PROCESSVOUCHER";//核销优惠券接口

        /// <summary>
        /// Maps a channel to its code by an explicit switch; any member or value without a case
        /// returns an empty string, so callers must treat empty as unmapped.
        /// </summary>
        public static string GetChannelType(ChannelType channelType)
        {
            switch (channelType)
            {
                case ChannelType.CT_BANK:
                    return "BANK";
                case ChannelType.CT_WX:
                    return "WECHAT";
                case ChannelType.CT_ZFB:
                    return "ALIPAY";
                case ChannelType.CT_OTHERS:
                    return "OTHER";
                default:
                    return "";
            }
        }
    }
}
