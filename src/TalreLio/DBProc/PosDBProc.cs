/*
 * Reads one row of interface settings from POS_INTERFACE by numeric id and copies its columns into
 * an InterfaceParam. A found row yields true with res filled. No row, or a database error, yields
 * false with res left null and a message in msg.
 */
using CommonService.Utils.Db;
using System;
using System.Linq;
using System.Text;
using System.Data;

namespace TalreLio.DBProc
{
    public class PosDBProc
    {
        /// <summary>
        /// 查询接口参数表
        /// </summary>
        public static bool GetInterfaceParam(string id, out TalreLio.Data.InterfaceParam res, out string msg)
        {
            msg = string.Empty;
            res = null;
            // Parsing happens before the try, so a non-numeric id throws to the caller instead of
            // returning false.
            int typeId = int.Parse(id);

            StringBuilder strSql = new StringBuilder();
            try
            {
                // The id is sent as a bound parameter rather than spliced into the SQL text.
                strSql.Append("select ID,NAME,APPKEY,APPSECRET,URL,VAL1,VAL2,VAL3,VAL4 from POS_INTERFACE WHERE ID= :ID ");
                object parm = new { ID = typeId };

                DataTable dt = DbHelper.SelectAll(strSql.ToString(), parm);

                if (dt != null && dt.Rows.Count > 0)
                {
                    res = new TalreLio.Data.InterfaceParam();
                    res.Id = typeId;
                    // Only the first row is read if several rows share the id.
                    res.Name = CommonService.Utils.Db.DbUtils.GetString(dt.Rows[0]["NAME"]);
                    res.Url = CommonService.Utils.Db.DbUtils.GetString(dt.Rows[0]["URL"]);
                    res.Appkey = CommonService.Utils.Db.DbUtils.GetString(dt.Rows[0]["APPKEY"]);
                    res.Appsecret = CommonService.Utils.Db.DbUtils.GetString(dt.Rows[0]["APPSECRET"]);
                    res.Val1 = CommonService.Utils.Db.DbUtils.GetString(dt.Rows[0]["VAL1"]);
                    res.Val2 = CommonService.Utils.Db.DbUtils.GetString(dt.Rows[0]["VAL2"]);
                    res.Val3 = CommonService.Utils.Db.DbUtils.GetString(dt.Rows[0]["VAL3"]);
                    res.Val4 = CommonService.Utils.Db.DbUtils.GetString(dt.Rows[0]["VAL4"]);
                }
                else
                {
                    msg = "此接口参数未定义";
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                msg = "查询接口参数异常:" + ex.Message;
                CommonService.LogHelper.Info(msg + ":" + ex.Message, "");
                return false;
            }
        }
    }
}
