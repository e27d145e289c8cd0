/*
 * Checks the game start through the shared Game fixture, the account commands passed to the
 * activity, and the flags derived from the market number.
 */
using UnityEngine;
using Xunit;

public class StartAndAccountTests : GameTest
{
    private Game game;

    /// <summary>
    /// xUnit injects the collection's single Game, so startCalls holds what the run's start sent.
    /// </summary>
    public StartAndAccountTests(Game game)
    {
        this.game = game;
    }

    [Fact]
    public void StartCreatesOneSDKInterfaceKeptAcrossScenes()
    {
        // Start is expected to send only Init, recorded before any test cleared calls.
        Assert.Equal(new[] { "Init" }, game.startCalls);
        SDKInterface sdk = SDKInterface.Instance;
        Assert.Contains(sdk.gameObject, Object.keptAcrossScenes);
        Assert.True(SDKInterface.IsDontNeedEffect);

        // A second Create must keep the same instance and send nothing.
        SDKInterface.Create();
        Assert.Same(sdk, SDKInterface.Instance);
        Assert.Empty(calls);
    }

    [Fact]
    public void AccountCommandsReachTheActivity()
    {
        SDKInterface.Login();
        SDKInterface.Login("qq");
        SDKInterface.LoginOut();
        SDKInterface.ShowCenter();
        SDKInterface.ShieldPush(true);
        SDKInterface.PopupDialog("标题", "内容");
        SDKInterface.copyToClipboard("abc");
        SDKInterface.GetChannelID();
        SDKInterface.createRole();
        SDKInterface.ServerLogin();
        // JiuBang's createRole and YY's ServerLogin are expected to send nothing, so the list ends
        // at ServerLogin 7, the base class's serverId.
        SDKPlatform.CUR_PLATFORM = SDKPlatformType.JiuBang;
        SDKInterface.createRole();
        SDKPlatform.CUR_PLATFORM = SDKPlatformType.YY;
        SDKInterface.ServerLogin();

        Assert.Equal(new[] { "Login", "Login qq", "LoginOut", "ShowCenter", "ShieldPush True", "PopupDialog 标题 内容",
            "setClipboard abc", "GetChannelID", "createRole", "ServerLogin 7" }, calls);
    }

    [Fact]
    public void MarketChecksAnswerFromTheMarket()
    {
        // The flags change with only the market set, so each one reads ServerConfig.market when
        // accessed.
        ServerConfig.market = 1400001;
        Assert.True(SDKInterface.IsYYBLogin && SDKInterface.IsNeedLoginOut && !SDKInterface.IsNeedShowCenter);
        ServerConfig.market = 40030001;
        Assert.True(!SDKInterface.IsYYBLogin && SDKInterface.IsNeedLoginOut);
        ServerConfig.market = 2660001;
        Assert.True(SDKInterface.IsNeedShowCenter && !SDKInterface.IsNeedLoginOut);
    }
}
