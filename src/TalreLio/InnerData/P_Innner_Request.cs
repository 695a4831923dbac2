/*
 * Mutable request holder for inner trade operations, carrying order, payment, refund, member and
 * shop details as plain string properties. Each property only reads or writes its backing field,
 * with no validation, parsing or defaults. Every value therefore starts as null until a caller
 * assigns it.
 */
namespace TalreLio.InnerData
{
    public class P_Innner_Request
    {
        private string orderNo;
        /// <summary>
        /// Holds free text; nothing here checks it against the TRADETYPE constants in CommonData.
        /// </summary>
        private string tradeType;
        private string sktno;
        private string jlbh;
        private string operator1;
        private string outTradeNo;//商户订单号
        /// <summary>
        /// Kept as a string, so the unit and number format are whatever the caller and the
        /// receiving service agree on; no conversion happens here.
        /// </summary>
        private string totalFee;
        private string buyerCode;//卖方付款码
        private string attach;
        private string storeId;
        private string refundNo;
        private string skfs;
        private string telephone;//小票手机号码
        private string token;//用户ID
        private string organId;
        private string projectId;
        /// <summary>
        /// Stored as a string, so any text is accepted, not just the listed codes.
        /// </summary>
        private string orderStatus;//1-待付款(默认),2--待发货;3--待收货;4--已完成;5--取消订单;6--退款;7--拉黑;

        private string shopId;//门店号
        private string shopName;//门店门址
        /// <summary>
        /// Held as a string like the amounts, so a count is not parsed or range-checked here.
        /// </summary>
        private string num;//卡次
        private string couponCode;//兑换码

        /// <summary>
        /// One field serves both meanings noted beside it, and nothing here records which one a
        /// given value is, so the caller must know from context.
        /// </summary>
        private string orderMoney;//积分或优惠券数

        public string TradeType
        {
            get { return tradeType; }
            set { tradeType = value; }
        }
        public string Sktno
        {
            get { return sktno; }
            set { sktno = value; }
        }
        //经理编号
        public string Jlbh
        {
            get { return jlbh; }
            set { jlbh = value; }
        }
        public string Operator1
        {
            get { return operator1; }
            set { operator1 = value; }
        }
        public string OutTradeNo
        {
            get { return outTradeNo; }
            set { outTradeNo = value; }
        }
        public string TotalFee
        {
            get { return totalFee; }
            set { totalFee = value; }
        }
        public string BuyerCode
        {
            get { return buyerCode; }
            set { buyerCode = value; }
        }
        public string Attach
        {
            get { return attach; }
            set { attach = value; }
        }
        public string StoreId
        {
            get { return storeId; }
            set { storeId = value; }
        }
        public string RefundNo
        {
            get { return refundNo; }
            set { refundNo = value; }
        }
        public string Skfs
        {
            get { return skfs; }
            set { skfs = value; }
        }
        public string Telephone
        {
            get { return telephone; }
            set { telephone = value; }
        }
        public string Token
        {
            get { return token; }
            set { token = value; }
        }
        public string OrganId
        {
            get { return organId; }
            set { organId = value; }
        }
        public string ProjectId
        {
            get { return projectId; }
            set { projectId = value; }
        }
        public string OrderStatus
        {
            get { return orderStatus; }
            set { orderStatus = value; }
        }
        public string Num
        {
            get { return num; }
            set { num = value; }
        }
        /// <summary>
        /// 兑换码
        /// </summary>
        public string CouponCode
        {
            get { return couponCode; }
            set { couponCode = value; }
        }
        public string ShopName
        {
            get { return shopName; }
            set { shopName = value; }
        }
        public string ShopId
        {
            get { return shopId; }
            set { shopId = value; }
        }
        public string OrderMoney
        {
            get { return orderMoney; }
            set { orderMoney = value; }
        }
        /// <summary>
        /// OrderNo and OutTradeNo are separate fields; setting one does not fill the other.
        /// </summary>
        public string OrderNo
        {
            get { return orderNo; }
            set { orderNo = value; }
        }
    }
}
