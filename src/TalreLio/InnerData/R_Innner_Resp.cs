/*
 * Result holder returned to callers of the inner processing layer, with status, trade identifiers,
 * times, merchant data, amounts and channel as string properties, plus an untyped Data payload.
 * PosProc.Func_CH fills only ReturnCode and ReturnMsg, setting 00 on success and 01 on failure.
 * The other properties stay null on that path.
 */
namespace TalreLio.InnerData
{
    public class R_Innner_Resp
    {
        /// <summary>
        /// ReturnCode carries the pass or fail code, while Status is a separate field that Func_CH
        /// leaves unset.
        /// </summary>
        private string returnCode;
        private string returnMsg;
        private string status;
        private string outTradeNo;
        private string transactionId;
        private string orderTime;
        private string payTime;
        private string merchantId;
        private string merchantName;
        /// <summary>
        /// Amounts are strings with no parsing here, so their format depends on whoever fills them.
        /// </summary>
        private string actTotalFee;
        private string couponFee;
        private string couponFee_Shop;
        private string channelTradeNo;
        /// <summary>
        /// The ChannelType property is a string, not the ChannelType enum of the same namespace;
        /// CommonData.GetChannelType gives the string for an enum member.
        /// </summary>
        private string channelType;

        /// <summary>
        /// Typed as object so any shape can be attached; readers must know the concrete type or
        /// inspect it at run time.
        /// </summary>
        private object data;//返回的附加格式对象
        public string ReturnCode
        {
            get { return returnCode; }
            set { returnCode = value; }
        }
        public string ReturnMsg
        {
            get { return returnMsg; }
            set { returnMsg = value; }
        }
        public string Status
        {
            get { return status; }
            set { status = value; }
        }
        public string OutTradeNo
        {
            get { return outTradeNo; }
            set { outTradeNo = value; }
        }
        public string TransactionId
        {
            get { return transactionId; }
            set { transactionId = value; }
        }
        public string OrderTime
        {
            get { return orderTime; }
            set { orderTime = value; }
        }
        public string PayTime
        {
            get { return payTime; }
            set { payTime = value; }
        }
        public string MerchantId
        {
            get { return merchantId; }
            set { merchantId = value; }
        }
        public string MerchantName
        {
            get { return merchantName; }
            set { merchantName = value; }
        }
        //付款金额
        public string ActTotalFee
        {
            get { return actTotalFee; }
            set { actTotalFee = value; }
        }
        //现金券
        public string CouponFee
        {
            get { return couponFee; }
            set { couponFee = value; }
        }
        //商户代金券面额,单位:分
        public string CouponFee_Shop
        {
            get { return couponFee_Shop; }
            set { couponFee_Shop = value; }
        }
        public string ChannelTradeNo
        {
            get { return channelTradeNo; }
            set { channelTradeNo = value; }
        }
        public string ChannelType
        {
            get { return channelType; }
            set { channelType = value; }
        }
        public object Data
        {
            get { return data; }
            set { data = value; }
        }
    }
}
