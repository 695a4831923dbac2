/*
 * Sends an invoice reversal request to a remote e-invoice service and turns its reply into a pass
 * or fail result. ProcCH first reads interface settings through PosDBProc.GetInterfaceParam. It
 * stops with an E2001 message if the key, URL or secret is empty. It then serializes the request
 * to JSON, Base64-encodes it with EncodeBase64 and posts the wrapped body through
 * WebUtils.PostTrans_Json. The reply's code field decides the outcome, and only one code counts as
 * success.
 */
using CommonService;
using CommonService.PubData;
using CommonService.Utils.Common;
using TalreLio.Data;
using TalreLio.DBProc;
using TalreLio.Utils;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Text;

namespace TalreLio.Bussiness
{
    public class PosBussiness
    {
        /// <summary>
        /// 发票红冲接口
        /// </summary>
        /// <param name="req">传入对象</param>
        /// <param name="res">输出对象</param>
        /// <param name="msg">错误信息</param>
        /// <returns></returns>
        public static bool ProcCH(P_Reverse req, out BaseResponse res, out MsgInfo msg)
        {
            msg = null;
            string errMsg = string.Empty;
            res = null;
            InterfaceParam reParam = null;

            //查询接口
            if (!PosDBProc.GetInterfaceParam("807", out reParam, out errMsg))
            {
                msg = ErrorMsg.E2001(errMsg);
                return false;
            }

            if (string.IsNullOrEmpty(reParam.Appkey))
            {
                msg = ErrorMsg.E2001("请配置正确的企业编码");
                return false;
            }

            if (string.IsNullOrEmpty(reParam.Url))
            {
                msg = ErrorMsg.E2001("请配置正确的URL地址");
                return false;
            }
            
            if (string.IsNullOrEmpty(reParam.Appsecret))
            {
                msg = ErrorMsg.E2001("请配置正确的密钥");
                return false;
            }
           
            // Overwrites whatever Entid the caller set, and must run before serialization so the
            // configured key is inside the encoded JSON as well as in the outer entid.
            req.Entid = reParam.Appkey;

            var baseReq = new BaseRequest();

            var content = JsonConvert.SerializeObject(req);

            baseReq.data = EncodeBase64("UTF-8", content);
            baseReq.entid = req.Entid;
            
            var postdata = JsonHelper.ToJson(baseReq);

            string respone = string.Empty;

            // The path is appended with no separator, so the configured Url has to end with a
            // slash.
            bool bSucc = WebUtils.PostTrans_Json(reParam.Url + "e-invoice-pro/openapi/invoice/reverse", postdata, ref respone);
            if(bSucc)
            {
                res = new BaseResponse();
                // There is no try around parsing, so a reply that is not JSON, or has no code
                // field, throws out of ProcCH instead of returning false.
                string code = JObject.Parse(respone)["code"].ToString();
                if (code.Equals("0000"))
                {
                    msg = ErrorMsg.E2002("发票["+req.Sheetid+"]未开");
                    return false;
                }
                else if(code.Equals("1111"))
                {
                    // Only 1111 yields true; 0000, 9999 and any other code each return false with
                    // their own E2002 message.
                    return true;
                }
                else if (code.Equals("9999"))
                {
                    msg = ErrorMsg.E2002("发票[" + req.Sheetid + "]已开票红冲失败或其它失败");
                    return false;
                }
                else
                {
                    msg = ErrorMsg.E2002("发票[" + req.Sheetid + "]状态未知，请联系管理员");
                    return false;
                }
            }
            else
            {
                // On transport failure PostTrans_Json leaves its error text in respone, so that
                // text becomes the message.
                msg = ErrorMsg.E2002("接口调用失败:"+respone);
                return false;
            }
        }

        /// <summary>
        /// 将字符串转为base64格式
        /// </summary>
        /// <param name="code_type">字符编码如utf-8</param>
        /// <param name="code">要编码的字符串</param>
        /// <returns>返回编码后的字符串</returns>
        public static string EncodeBase64(string code_type, string code)
        {
            string encode = "";
            // Example: code_type UTF-8 and "ab" give the bytes 61 62, which encode as "YWI=".
            byte[] bytes = Encoding.GetEncoding(code_type).GetBytes(code);
            try
            {
                encode = Convert.ToBase64String(bytes);
            }
            catch
            {
                encode = code;
            }
            return encode;
        }
    }
}
