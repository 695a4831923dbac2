/*
 * Entry point for invoice reversal. General converts any request object into a P_Reverse, and
 * Func_CH runs PosBussiness.ProcCH and wraps the result in an R_Innner_Resp.
 */
using TalreLio.Data;
using System;

namespace TalreLio.Proc
{
    public class PosProc
    {
        public static bool General(object reqObj, out object resObj, out CommonService.PubData.MsgInfo msgInfo)
        {
            resObj = null;
            msgInfo = null;
            P_Reverse innerReqObj = null;
            try
            {
                // Round-trips through JSON, so any object whose property names match P_Reverse's
                // JSON names converts; an error returns E2001 before any network call.
                innerReqObj = CommonService.Utils.Common.JsonHelper.FromJson<P_Reverse>(CommonService.Utils.Common.JsonHelper.ToJson(reqObj));
            }
            catch (Exception e)
            {
                msgInfo = CommonService.PubData.ErrorMsg.E2001("入参转化失败");
                return false;
            }
            return Func_CH(innerReqObj, out resObj, out msgInfo);
        }

        public static bool Func_CH(P_Reverse innerReqObj, out object resObj, out CommonService.PubData.MsgInfo msgInfo)
        {
            resObj = null;
            msgInfo = null;

            // A null request becomes an empty P_Reverse so ProcCH still runs and reports its own
            // errors.
            P_Reverse reqObj = innerReqObj ?? new P_Reverse();
            BaseResponse resp;

            bool bSuccess = Bussiness.PosBussiness.ProcCH(reqObj, out resp, out msgInfo);
            
            InnerData.R_Innner_Resp innerResp = new InnerData.R_Innner_Resp();
            if (bSuccess)
            {
                innerResp.ReturnCode = "00";
                innerResp.ReturnMsg = "发票：[" + reqObj.Sheetid + "]冲红成功";
            }
            else
            {
                innerResp.ReturnCode = "01";
                innerResp.ReturnMsg = "发票：[" + reqObj.Sheetid + "]冲红失败";
            }
            // resObj is set on both paths, so callers get a response object even when the result
            // is false.
            resObj = innerResp;
            return bSuccess;
        }

    }
}
