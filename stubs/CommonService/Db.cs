// 替代品: 代替宿主框架 CommonService 的数据库工具, 连接 DB_CONN 指定的 SQLite 数据库
using System;
using System.Data;
using CommonService.Utils.Common;
using Microsoft.Data.Sqlite;

namespace CommonService.Utils.Db
{
    public class DbHelper
    {
        /// <summary>
        /// 执行查询, param 的每个公共属性按同名参数绑定
        /// </summary>
        public static DataTable SelectAll(string sql, object param)
        {
            using (var conn = new SqliteConnection(ConfigUtils.GetConfigValue("DB_CONN")))
            using (var cmd = conn.CreateCommand())
            {
                conn.Open();
                cmd.CommandText = sql;
                if (param != null)
                {
                    foreach (var p in param.GetType().GetProperties())
                    {
                        cmd.Parameters.AddWithValue(p.Name, p.GetValue(param) ?? DBNull.Value);
                    }
                }
                var table = new DataTable();
                using (var reader = cmd.ExecuteReader())
                {
                    table.Load(reader);
                }
                return table;
            }
        }
    }

    public class DbUtils
    {
        public static string GetString(object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }
    }
}
