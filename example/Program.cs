// 示例: 代替宿主 POS 服务, 把命令行的请求 JSON 交给插件的 PosProc.General
// 用法: dotnet run --project example -- '{"shopid":"S01","refsheetid":"INV001","sheetid":"RED001"}'
using System;
using CommonService.PubData;
using CommonService.Utils.Common;
using Newtonsoft.Json;
using TalreLio.Proc;

namespace Example
{
    public class Program
    {
        public static int Main(string[] args)
        {
            // A missing argument throws IndexOutOfRangeException. Without a target type, the JSON
            // is parsed to a JToken, which is the same kind of value the tests pass.
            object reqObj = JsonConvert.DeserializeObject(args[0]);
            object resObj;
            MsgInfo msgInfo;
            bool bSucc = PosProc.General(reqObj, out resObj, out msgInfo);
            Console.WriteLine(JsonHelper.ToJson(resObj));
            Console.WriteLine(JsonHelper.ToJson(msgInfo));
            // The exit code is 0 only when General reports success, so scripts can branch on it.
            return bSucc ? 0 : 1;
        }
    }
}
