// 替代品: 代替电子发票平台的红冲接口 e-invoice-pro/openapi/invoice/reverse
// 参数: 监听的回环地址(如 http://127.0.0.1:8807/), 然后是已开发票的流水号
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace InvoiceServer
{
    public class InvoicePlatform
    {
        private readonly HashSet<string> issued;//已开发票
        private readonly Dictionary<string, string> reversed = new Dictionary<string, string>();//原始发票流水号 -> 红冲发票流水号
        public readonly List<JObject> Requests = new List<JObject>();//处理过的请求, data 已解码

        public InvoicePlatform(IEnumerable<string> issued)
        {
            this.issued = new HashSet<string>(issued);
        }

        public static void Main(string[] args)
        {
            Start(args[0], args.Skip(1));
            Console.WriteLine("listening on " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public static InvoicePlatform Start(string prefix, IEnumerable<string> issued)
        {
            var server = new InvoicePlatform(issued);
            var listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Task.Run(() =>
            {
                while (true)
                {
                    var ctx = listener.GetContext();
                    string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    string answer = ctx.Request.HttpMethod == "POST" && ctx.Request.Url.AbsolutePath.EndsWith("/e-invoice-pro/openapi/invoice/reverse")
                        ? server.Reverse(body) : null;
                    Console.WriteLine(ctx.Request.HttpMethod + " " + ctx.Request.Url.AbsolutePath + " " + body + " -> " + answer);
                    if (answer == null)
                    {
                        ctx.Response.StatusCode = 404;
                    }
                    else
                    {
                        byte[] bs = Encoding.UTF8.GetBytes(answer);
                        ctx.Response.ContentType = "application/json;charset=UTF-8";
                        ctx.Response.OutputStream.Write(bs, 0, bs.Length);
                    }
                    ctx.Response.Close();
                }
            });
            return server;
        }

        /// <summary>
        /// 红冲: 未开 0000, 红冲成功 1111, 已红冲或无法解析 9999
        /// </summary>
        public string Reverse(string body)
        {
            JObject req;
            try
            {
                req = JObject.Parse(body);
                req["data"] = JObject.Parse(Encoding.UTF8.GetString(Convert.FromBase64String((string)req["data"])));
            }
            catch (Exception e)
            {
                return Answer("9999", "请求无法解析:" + e.Message);
            }
            lock (Requests)
            {
                Requests.Add(req);
                string refsheetid = (string)req["data"]["refsheetid"] ?? "";
                if (!issued.Contains(refsheetid))
                {
                    return Answer("0000", "发票[" + refsheetid + "]未开");
                }
                if (reversed.ContainsKey(refsheetid))
                {
                    return Answer("9999", "发票[" + refsheetid + "]已红冲:" + reversed[refsheetid]);
                }
                reversed[refsheetid] = (string)req["data"]["sheetid"];
                return Answer("1111", "发票[" + refsheetid + "]红冲成功");
            }
        }

        private static string Answer(string code, string message)
        {
            return new JObject { ["code"] = code, ["message"] = message }.ToString(Newtonsoft.Json.Formatting.None);
        }
    }
}
