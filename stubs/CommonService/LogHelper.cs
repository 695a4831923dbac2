// 替代品: 代替宿主框架 CommonService 的日志类, 日志写到标准错误
using System;

namespace CommonService
{
    public class LogHelper
    {
        public static void Info(string msg, string title)
        {
            Write(msg, title);
        }

        public static void InfoInterface(string msg, string title)
        {
            Write(msg, title);
        }

        private static void Write(string msg, string title)
        {
            Console.Error.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + msg + " " + title);
        }
    }
}
