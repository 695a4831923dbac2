// 替代品: 代替宿主框架 CommonService 的返回信息类
namespace CommonService.PubData
{
    public class MsgInfo
    {
        public string Code { get; set; }
        public string Message { get; set; }
    }

    public class ErrorMsg
    {
        public static MsgInfo E2001(string msg)
        {
            return new MsgInfo { Code = "2001", Message = msg };
        }

        public static MsgInfo E2002(string msg)
        {
            return new MsgInfo { Code = "2002", Message = msg };
        }
    }
}
