/*
 * Checks how activity messages set the user: Login and LoginOut through OnMessage. It also checks
 * that a pay notice carries the sign saved at pay time, and that the saved file is deleted
 * afterward.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MessageTests : GameTest
{
    [Fact]
    public void LoginAndLoginOutMessagesSetTheUser()
    {
        SDKPlatform.CUR_PLATFORM = SDKPlatformType.WeiUU;
        // An empty message matches neither case in SDKMessageHandle, so the user stays uc_42.
        Send("OnMessage", "");
        Assert.Equal("uc_42", ServerConfig.userID);

        Send("OnMessage", "Login 77");
        Assert.Equal("WeiUU_77", ServerConfig.userID);
        Assert.Equal("77", SDKInterface.weiuuId);

        Send("OnMessage", "LoginOut");
        Assert.Null(ServerConfig.userID);
    }

    [Fact]
    public void PayNoticeCarriesTheSignKeptAtPayThenRemovesIt()
    {
        using (PayCallbackServer server = new PayCallbackServer())
        {
            string notice = "http://" + server.host + "/jalsalor/api/pay_callback.php?r=yyb";
            SDKPlatform.CUR_PLATFORM = SDKPlatformType.QQ;
            SDKInterface.Instance.Pay(100);
            ServerConfig.sign = "s2";
            Send("SendMsgToPhp", notice);
            // The first notice is expected to carry the saved sign s1 and then delete server.data.
            Assert.False(File.Exists(Application.persistentDataPath + "/server.data"));
            // With the file gone, the second notice is expected to carry the current sign, s2.
            Send("SendMsgToPhp", notice);

            Assert.Equal(new[] { "?r=yyb&serverFlag=s1&market=0", "?r=yyb&serverFlag=s2&market=0" }, server.queries);
        }
    }
}
