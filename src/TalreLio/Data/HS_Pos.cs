using Newtonsoft.Json;


namespace TalreLio.Data
{
    /// <summary>
    ///线下支付请求接口 引出类
    /// </summary>
    public class BaseRequest
    {
        /// <summary>
        /// These public fields serialize under these exact lowercase names, which the remote
        /// service expects. Renaming a field changes the payload.
        /// </summary>
        public string entid;//企业代码，一般为税号
        public string sign;//签名
        /// <summary>
        /// Holds the Base64 form of the UTF-8 JSON built from P_Reverse, not raw JSON.
        /// </summary>
        public string data;//JSON, JSON格式请求参数经过BASE64编码，使用UTF-8字符集
    }

    /// <summary>
    /// 返回结果 引出类
    /// </summary>
    public class BaseResponse
    {
        public string code;//返回状态码
        public string message;//返回的描述信息
    }

    /// <summary>
    /// 发票冲红提单
    /// </summary>
    public class P_Reverse
    {
        private string entid;//企业编码
        private string shopid;//门店代码
        /// <summary>
        /// refsheetid points to the original invoice. sheetid identifies the reversal and is the
        /// number used in every result message.
        /// </summary>
        private string refsheetid;//原始发票流水号
        private string sheetid;//红冲发票流水号

        /// <summary>
        /// 企业编码
        /// </summary>
        [JsonProperty(PropertyName = "entid")]
        public string Entid { get => entid; set => entid = value; }

        /// <summary>
        /// 门店编码
        /// </summary>
        [JsonProperty(PropertyName = "shopid")]
        public string Shopid { get => shopid; set => shopid = value; }

        /// <summary>
        /// 原始发票流水号
        /// </summary>
        [JsonProperty(PropertyName = "refsheetid")]
        public string Refsheetid { get => refsheetid; set => refsheetid = value; }

        /// <summary>
        /// 红冲发票流水号
        /// </summary>
        [JsonProperty(PropertyName = "sheetid")]
        public string Sheetid { get => sheetid; set => sheetid = value; }
    }

    public class R_Reverse
    {
        private string message;
        private string code;
    }


    /// <summary>
    /// 接口参数表
    /// </summary>
    public class InterfaceParam
    {
        private int id;
        private string name;
        private string url;
        private string appkey;
        private string appsecret;
        private string val1;
        private string val2;
        private string val3;
        private string val4;
        /// <summary>
        ///  关联的流水号
        /// </summary>
        public int Id { get => id; set => id = value; }
        /// <summary>
        ///  名称
        /// </summary>
        public string Name { get => name; set => name = value; }
        /// <summary>
        ///  URL
        /// </summary>
        public string Url { get => url; set => url = value; }
        /// <summary>
        ///  KEY
        /// </summary>
        public string Appkey { get => appkey; set => appkey = value; }
        /// <summary>
        ///  SECRET
        /// </summary>
        public string Appsecret { get => appsecret; set => appsecret = value; }
        /// <summary>
        ///  备用字段1
        /// </summary>
        public string Val1 { get => val1; set => val1 = value; }
        /// <summary>
        ///  备用字段2
        /// </summary>
        public string Val2 { get => val2; set => val2 = value; }
        /// <summary>
        ///  备用字段3
        /// </summary>
        public string Val3 { get => val3; set => val3 = value; }
        /// <summary>
        ///  备用字段4
        /// </summary>
        public string Val4 { get => val4; set => val4 = value; }
    }
}
