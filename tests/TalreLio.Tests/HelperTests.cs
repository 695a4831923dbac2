/*
 * Checks three helpers the plugin relies on: query-string building from sorted keys, the mapping
 * from channel enum to platform name, and UTF-8 Base64 encoding.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TalreLio.Bussiness;
using TalreLio.InnerData;
using TalreLio.Utils;
using Xunit;

namespace TalreLio.Tests
{
    public class HelperTests
    {
        [Fact]
        public void HelperCalls()
        {
            // The keys are inserted as sign, data, entid, but SortedDictionary enumerates them in
            // key order, so the expected string reads data, entid, sign, joined by & with no
            // trailing separator.
            var dic = new SortedDictionary<string, string> { { "sign", "s" }, { "data", "d" }, { "entid", "e" } };
            Assert.Equal("data=d&entid=e&sign=s", WebUtils.CreateLinkString(dic));

            Assert.Equal("WECHAT", CommonData.GetChannelType(ChannelType.CT_WX));
            // A channel with no platform name is expected to map to an empty string rather than
            // throw.
            Assert.Equal("", CommonData.GetChannelType(ChannelType.CT_YLEWM));

            var text = "{\"refsheetid\":\"发票001\"}";
            // The text contains non-ASCII characters, so decoding with UTF-8 and matching the
            // input shows the charset argument is honoured.
            Assert.Equal(text, Encoding.UTF8.GetString(Convert.FromBase64String(PosBussiness.EncodeBase64("UTF-8", text))));
        }
    }
}
