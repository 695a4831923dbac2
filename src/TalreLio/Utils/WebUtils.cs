/*
 * HTTP helpers. CreateLinkString builds a key=value& string from a sorted dictionary.
 * PostTrans_Json posts a UTF-8 body to a URL and returns the trimmed reply text through a ref
 * parameter. It sends form-urlencoded first and, after a WebException, retries once with an
 * application/json content type. The bool result says whether a reply was read, and on false the
 * ref string holds the error text. TLS and certificate settings are written to
 * ServicePointManager, which is process-wide.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Net;
using System.Net.Security;

namespace TalreLio.Utils
{
    public class WebUtils
    {
        private static bool CheckValidationResult(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, 
            System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            // Accepts a server certificate only when the platform reports no SSL policy errors.
            return sslPolicyErrors == SslPolicyErrors.None;
        }

        public static string CreateLinkString(SortedDictionary<string, string> dicArray)
        {
            StringBuilder prestr = new StringBuilder();
            foreach (var temp in dicArray)
            {
                // Example: entries b=2 and a=1 come out sorted by key as a=1&b=2; keys and values
                // are not URL-encoded.
                prestr.Append(temp.Key + "=" + temp.Value + "&");
            }

            // Drops the trailing &; an empty dictionary gives length 0, so Remove starts at -1 and
            // throws ArgumentOutOfRangeException.
            prestr.Remove(prestr.Length - 1, 1);

            return prestr.ToString();
        }

        public static bool PostTrans_Json(string url, string data, ref string response)
        {
            try
            {
                // When the config value WEB_TLS12 is Y, TLS 1.2 becomes the only protocol for
                // every later connection in the process, not just this call.
                if (CommonService.Utils.Common.ConfigUtils.GetConfigValue("WEB_TLS12").Equals("Y"))
                {
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                }
                CommonService.LogHelper.InfoInterface("接口发送 ", "[" + url + "]数据:" + data);
                byte[] bs = Encoding.UTF8.GetBytes(data);
                if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
                {
                    ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CheckValidationResult);
                }
                WebRequest req = WebRequest.Create(new Uri(url));
                req.Method = "POST";
                req.ContentType = "application/x-www-form-urlencoded;charset=UTF-8";
                req.ContentLength = bs.Length;
                // Sixty seconds for this attempt; the retry gets its own sixty, so one call can
                // take up to about two minutes before failing.
                req.Timeout = 60 * 1000;
                using (Stream reqStream = req.GetRequestStream())
                {
                    reqStream.Write(bs, 0, bs.Length);//发送请求
                }

                // An HTTP error status also surfaces here as a WebException, so it triggers the
                // retry as well.
                response = new StreamReader(req.GetResponse().GetResponseStream()).ReadToEnd().Trim();
                CommonService.LogHelper.InfoInterface("接口接收 ", "[" + url + "]数据:" + response);
                return true;
            }
            catch (WebException wE)
            {
                try {
                    CommonService.LogHelper.InfoInterface("接口异常再次发送 ", "[" + url + "]数据:" + data);
                    byte[] bs = Encoding.UTF8.GetBytes(data);
                    if (url.StartsWith("https", StringComparison.OrdinalIgnoreCase))
                    {
                        ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CheckValidationResult);
                    }
                    WebRequest req = WebRequest.Create(new Uri(url));
                    req.Method = "POST";
                    // The retry changes only the content type; the URL, body and timeout stay the
                    // same.
                    req.ContentType = "application/json";
                    req.ContentLength = bs.Length;
                    req.Timeout = 60 * 1000;
                    using (Stream reqStream = req.GetRequestStream())
                    {
                        reqStream.Write(bs, 0, bs.Length);//发送请求
                    }

                    response = new StreamReader(req.GetResponse().GetResponseStream()).ReadToEnd().Trim();
                    CommonService.LogHelper.InfoInterface("接口异常再次接收 ", "数据:" + response);
                    return true;
                }
                catch (WebException wE1)
                {
                    response = "接口网络再次访问异常：" + wE1.Message;
                    CommonService.LogHelper.InfoInterface(response, "接口网络访问失败");
                    return false;
                }
                catch (Exception e1)
                {
                    response = "接口再次访问异常：" + e1.Message;
                    CommonService.LogHelper.InfoInterface(response, "接口失败");
                    return false;
                }
            }
            catch (Exception e)
            {
                response = "接口访问异常：" + e.Message;
                CommonService.LogHelper.InfoInterface(response, "接口失败");
                return false;
            }
        }
        
    }
}
