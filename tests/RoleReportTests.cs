/*
 * Checks the lines UpdatePlayerInfo and UpdateLevel send to the activity on each channel, using
 * the fields fixed by the base class.
 */
using Xunit;

public class RoleReportTests : GameTest
{
    [Fact]
    public void PlainChannelReportsWithTheLanguageFallbacks()
    {
        // With the nickname set to language entry 19, the lines expect 无 in the name's place.
        role.nickname = LanUtil.getValue("19");
        SDKInterface.UpdatePlayerInfo();
        SDKPlatform.CUR_PLATFORM = SDKPlatformType.yijie;
        SDKInterface.UpdatePlayerInfo();
        SDKPlatform.CUR_PLATFORM = SDKPlatformType.mi;
        SDKInterface.UpdatePlayerInfo();

        // uc and mi send lines and yijie none. The space in the server name "1区 天下" becomes a
        // dash, giving 1区-天下.
        Assert.Equal(new[] { "UpdatePlayerInfo 1001 无 30 7 1区-天下", "UpdatePlayerInfo 1001 无 30 7 1区-天下 500 103 无" }, calls);
    }

    // The only test that reports on ljapp or Quick: the first report of the run enters the server.
    [Fact]
    public void FirstReportEntersTheServerThenReportsCreateRole()
    {
        SDKPlatform.CUR_PLATFORM = SDKPlatformType.ljapp;
        SDKInterface.UpdatePlayerInfo();
        SDKInterface.UpdatePlayerInfo();
        string rest = " 1001 阿飞 30 7 1区-天下 500 103 无";
        // Two reports give three lines: createRole and enterServer from the first, and createRole
        // alone from the second.
        Assert.Equal(new[] { "UpdatePlayerInfo createRole" + rest, "UpdatePlayerInfo enterServer" + rest, "UpdatePlayerInfo createRole" + rest }, calls);

        calls.Clear();
        SDKPlatform.CUR_PLATFORM = SDKPlatformType.Quick;
        // Market 2660001 with IsCreateRole set is expected to add one CreateRole line and then
        // clear the flag.
        ServerConfig.market = 2660001;
        SDKInterface.IsCreateRole = true;
        SDKInterface.UpdatePlayerInfo();
        SDKInterface.UpdatePlayerInfo();
        rest = " createRole 7 1区-天下 阿飞 1001 30 103 500 无";
        Assert.Equal(new[] { "CreateRole" + rest, "UpdatePlayerInfo" + rest, "UpdatePlayerInfo" + rest }, calls);
        Assert.False(SDKInterface.IsCreateRole);
    }

    [Fact]
    public void JiuBangJoinsWithAmpersandsAndSendsNoVipForVipTypeZero()
    {
        SDKPlatform.CUR_PLATFORM = SDKPlatformType.JiuBang;
        // vipType 0 goes out as 0, and the server name keeps its space.
        role.vipType = 0;
        SDKInterface.UpdatePlayerInfo();

        Assert.Equal("UpdatePlayerInfo 阿飞&30&7&1区 天下&500&0&盟", Assert.Single(calls));
    }

    [Fact]
    public void UpdateLevelGoesOnlyToTheListedChannels()
    {
        // uc is expected to pass level 31 on, while QQ drops 32.
        SDKInterface.UpdateLevel(31);
        SDKPlatform.CUR_PLATFORM = SDKPlatformType.QQ;
        SDKInterface.UpdateLevel(32);

        Assert.Equal("UpdateLevel 31", Assert.Single(calls));
    }
}
