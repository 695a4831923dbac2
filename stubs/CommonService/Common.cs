// 替代品: 代替宿主框架 CommonService 的 JSON 与配置工具
using System;
using Newtonsoft.Json;

namespace CommonService.Utils.Common
{
    public class JsonHelper
    {
        public static string ToJson(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        public static T FromJson<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }

    public class ConfigUtils
    {
        /// <summary>
        /// 配置取自环境变量, 未设置时为空串
        /// </summary>
        public static string GetConfigValue(string key)
        {
            return Environment.GetEnvironmentVariable(key) ?? "";
        }
    }
}
