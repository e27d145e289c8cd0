/*
 * Checks the line that Pay(100) sends to the activity on each channel. For Vivo and WeiUU it also
 * checks the order request sent first to a local pay server. The base class fixes the role and
 * server fields, so most expected lines are exact.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class PayTests : GameTest
{
    [Fact]
    public void PlainChannelSendsItsLineAndSohaNothing()
    {
        SDKInterface.Instance.Pay(100);
        SDKPlatform.CUR_PLATFORM = SDKPlatformType.baidu;
        SDKInterface.Instance.Pay(100);
        SDKPlatform.CUR_PLATFORM = SDKPlatformType.soha;
        SDKInterface.Instance.Pay(100);

        // Three calls give two lines: uc and baidu each send one, and soha sends none.
        Assert.Equal(new[] { "Pay 10 1001 阿飞 30 s1|0", "Pay 元宝 10 s1|0" }, calls);
    }

    /// <summary>
    /// Each row pins one channel's line as a regex, where \d+ leaves one number unfixed.
    /// </summary>
    [Theory]
    [InlineData(SDKPlatformType.JiuBang, @"^Pay 500 4 207000010 0\.1 100 s1\|0$")]
    [InlineData(SDKPlatformType.dayu, @"^Pay 7\|1001\|com\.soldevex\.legame\.50\|50$")]
    [InlineData(SDKPlatformType.TanWan, @"^Pay 1000 s1\|0\|\d+ 7$")]
    [InlineData(SDKPlatformType.yyw, @"^Pay 元宝 1000 s1\|0$")]
    public void ChannelLineComputesItsFields(SDKPlatformType platform, string line)
    {
        SDKPlatform.CUR_PLATFORM = platform;
        SDKInterface.Instance.Pay(100);

        Assert.Matches(line, Assert.Single(calls));
    }

    [Fact]
    public void LeWanPayKeepsTheServerSign()
    {
        SDKPlatform.CUR_PLATFORM = SDKPlatformType.LeWan;
        SDKInterface.Instance.Pay(100);

        Assert.Equal("Pay 阿飞 7 s1|0|1001 10 100 207000010", Assert.Single(calls));
        // The sign is expected in server.data; a BOM and line ends are trimmed before comparing.
        Assert.Equal("s1", File.ReadAllText(Application.persistentDataPath + "/server.data").Trim('\uFEFF', '\n', '\r'));
    }

    [Fact]
    public void VivoPayFetchesTheOrderOfTheLoggedInUser()
    {
        using (PayCallbackServer server = new PayCallbackServer())
        {
            ServerConfig.center_server = server.host;
            SDKPlatform.CUR_PLATFORM = SDKPlatformType.Vivo;
            // The logged-in uid 42 is expected as the last part of ext, giving s1|0|42.
            Send("OnMessage", "Login 42");
            SDKInterface.Instance.Pay(100);

            Assert.Equal("?r=vivo&type=PUSH&money=10&ext=s1|0|42", Assert.Single(server.queries));
            // The two 32-hex fields are the order number and access key the local server
            // generated.
            Assert.Matches("^Pay [0-9a-f]{32} [0-9a-f]{32} 元宝 可购买游戏中道具 10 103 30 无 1001 阿飞 1区-天下$", Assert.Single(calls));
        }
    }

    [Fact]
    public void WeiUUPaysOnlyWhenTheOrderStateIsOne()
    {
        using (PayCallbackServer server = new PayCallbackServer())
        {
            ServerConfig.center_server = server.host;
            SDKPlatform.CUR_PLATFORM = SDKPlatformType.WeiUU;
            // First a set WeiUU id, then an empty one. For the empty one the local server answers
            // state 0, and no Pay line may follow.
            SDKInterface.weiuuId = "w9";
            SDKInterface.Instance.Pay(100);
            SDKInterface.weiuuId = "";
            SDKInterface.Instance.Pay(100);

            Assert.StartsWith("?r=wyhjh&getOrderId=1&userID=w9&productID=207000010&productName=元宝&productDesc=100元宝&money=10" +
                "&roleID=1001&roleName=阿飞&serverID=7&serverName=1区 天下&extension=s1|0|", server.queries[0]);
            // Both calls reach the server, but only the first produces a Pay line.
            Assert.Equal(2, server.queries.Count);
            Assert.Matches(@"^Pay 207000010 元宝 100元宝 10 s1\|0\|\d+ [0-9a-f]{32}$", Assert.Single(calls));
        }
    }

    [Fact]
    public void FailedOrderLoadIsTriedAgainThenEndsInOnError()
    {
        using (PayCallbackServer server = new PayCallbackServer())
        {
            LoadRequest error = null;
            string url = "http://" + server.host + "/jalsalor/api/missing.php?a=1";
            // tryTimes 2 means three requests to a path that the server answers with 404.
            LoadManager.getInstance().LoadJson(url, param => Assert.Fail("loaded"), null, request => error = request, null, 2);

            Assert.Equal(3, server.queries.Count);
            Assert.Equal(url, error.url);
            // center_server now points at a server that is closed below, so the Vivo order load
            // fails.
            ServerConfig.center_server = server.host;
        }
        SDKPlatform.CUR_PLATFORM = SDKPlatformType.Vivo;
        SDKInterface.Instance.Pay(100);

        // A failed order load is expected to send no Pay line.
        Assert.Empty(calls);
    }
}
