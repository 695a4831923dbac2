/*
 * Drives PosProc.General end to end, reading its settings from a throwaway SQLite database and
 * sending calls to an in-process invoice platform stub. xUnit builds a new instance for each test,
 * so the constructor gives every test a fresh database file, and Dispose deletes it afterwards.
 * The platform and its URL are static, so one listener serves every test, and the requests and
 * reversals it has seen carry over from test to test.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using CommonService.PubData;
using InvoiceServer;
using Microsoft.Data.Sqlite;
using Newtonsoft.Json.Linq;
using TalreLio.InnerData;
using TalreLio.Proc;
using Xunit;

namespace TalreLio.Tests
{
    /// <summary>
    /// 发票红冲: 经 PosProc.General, 用临时 SQLite 库与进程内的电子发票平台替代品
    /// DB_CONN 是进程级的, 这些测试放在一个类里
    /// </summary>
    public class ReverseTests : IDisposable
    {
        /// <summary>
        /// Binding to port 0 makes the OS choose an unused port, which is read back and then
        /// released.
        /// </summary>
        private static readonly string platformUrl = "http://127.0.0.1:" + FreePort() + "/";
        /// <summary>
        /// Only INV001 counts as issued, so it is the only invoice this platform can reverse.
        /// </summary>
        private static readonly InvoicePlatform platform = InvoicePlatform.Start(platformUrl, new[] { "INV001" });
        private readonly string dbConn;

        public ReverseTests()
        {
            // Pooling=False ensures no pooled connection keeps the file open when Dispose deletes
            // it.
            dbConn = "Data Source=" + Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db") + ";Pooling=False";
            // The DbHelper stub reads DB_CONN on every query, so this redirects the plugin's
            // queries to this test's file.
            Environment.SetEnvironmentVariable("DB_CONN", dbConn);
            // The script is expected next to the test assembly and to seed the row with ID 807
            // that the next statement edits.
            Exec(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "POS_INTERFACE.sql")));
            // Points row 807 at the stub platform with known credentials, so the entid the
            // platform receives can be checked.
            Exec("UPDATE POS_INTERFACE SET APPKEY='E807', APPSECRET='S807', URL='" + platformUrl + "' WHERE ID=807");
        }

        public void Dispose()
        {
            File.Delete(new SqliteConnectionStringBuilder(dbConn).DataSource);
        }

        private static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private void Exec(string sql)
        {
            using (var conn = new SqliteConnection(dbConn))
            using (var cmd = conn.CreateCommand())
            {
                conn.Open();
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Passes a JToken, as the host would, and casts the result to R_Innner_Resp, which fails
        /// if the plugin returns another type.
        /// </summary>
        private static bool General(string json, out R_Innner_Resp res, out MsgInfo msg)
        {
            object resObj;
            bool bSucc = PosProc.General(JToken.Parse(json), out resObj, out msg);
            res = (R_Innner_Resp)resObj;
            return bSucc;
        }

        [Fact]
        public void IssuedInvoiceIsReversedOnce()
        {
            R_Innner_Resp res;
            MsgInfo msg;
            // INV001 is issued and not yet reversed, so the platform answers 1111 and the plugin
            // reports success with ReturnCode "00".
            Assert.True(General("{\"shopid\":\"S01\",\"refsheetid\":\"INV001\",\"sheetid\":\"RED001\"}", out res, out msg));
            Assert.Equal("00", res.ReturnCode);
            // FindLast is used because Requests keeps entries from earlier tests, and its data
            // field has already been decoded from Base64 by the stub.
            var seen = platform.Requests.FindLast(r => (string)r["data"]["refsheetid"] == "INV001");
            Assert.Equal("E807", (string)seen["entid"]);

            // A second reversal of INV001 gets 9999 from the platform. The expected message names
            // the new sheetid RED002, not the invoice being reversed.
            Assert.False(General("{\"shopid\":\"S01\",\"refsheetid\":\"INV001\",\"sheetid\":\"RED002\"}", out res, out msg));
            Assert.Equal("01", res.ReturnCode);
            Assert.Equal("发票[RED002]已开票红冲失败或其它失败", msg.Message);
        }

        [Fact]
        public void NeverIssuedInvoice()
        {
            R_Innner_Resp res;
            MsgInfo msg;
            // INV404 is not in the issued set, so the platform answers 0000, which the plugin is
            // expected to treat as a failure.
            Assert.False(General("{\"shopid\":\"S01\",\"refsheetid\":\"INV404\",\"sheetid\":\"RED404\"}", out res, out msg));
            Assert.Equal("发票[RED404]未开", msg.Message);
        }

        [Theory]
        [InlineData("DELETE FROM POS_INTERFACE", "此接口参数未定义")]
        [InlineData("UPDATE POS_INTERFACE SET APPKEY=''", "请配置正确的企业编码")]
        [InlineData("UPDATE POS_INTERFACE SET URL=NULL", "请配置正确的URL地址")]
        [InlineData("UPDATE POS_INTERFACE SET APPSECRET=''", "请配置正确的密钥")]
        public void SettingsErrors(string sql, string message)
        {
            // Each row breaks one setting of the seeded record: the row itself, the key, the URL
            // or the secret.
            Exec(sql);
            R_Innner_Resp res;
            MsgInfo msg;
            Assert.False(General("{\"shopid\":\"S01\",\"refsheetid\":\"INV001\",\"sheetid\":\"RED003\"}", out res, out msg));
            Assert.Equal("01", res.ReturnCode);
            Assert.Equal(message, msg.Message);
        }

        [Fact]
        public void PlatformUnreachable()
        {
            // A freshly released port has nothing listening on it, so the HTTP call fails and the
            // plugin reports the transport error.
            Exec("UPDATE POS_INTERFACE SET URL='http://127.0.0.1:" + FreePort() + "/'");
            R_Innner_Resp res;
            MsgInfo msg;
            Assert.False(General("{\"shopid\":\"S01\",\"refsheetid\":\"INV001\",\"sheetid\":\"RED004\"}", out res, out msg));
            Assert.StartsWith("接口调用失败:", msg.Message);
        }

        [Fact]
        public void RequestNotReverse()
        {
            object resObj;
            MsgInfo msg;
            // A JSON array cannot be read as a reversal request, so the input conversion fails.
            Assert.False(PosProc.General(JToken.Parse("[1,2]"), out resObj, out msg));
            Assert.Equal("入参转化失败", msg.Message);
        }
    }
}
