/*
 * Drives the SDKInterface object with held keys and activity messages. It covers the back-key exit
 * and its ten-frame lockout, the exit tips, the task key's talk stopping the stick, and the exp
 * key toggling two panels.
 */
using UnityEngine;
using Xunit;

public class BackKeyAndGamepadTests : GameTest
{
    public BackKeyAndGamepadTests()
    {
        Application.loadedLevelName = "";
        LoginGiftDataCenter.loginDay = 1;
        LoginGiftDataCenter.untakenDays.Clear();
        ExitTipsPopup.instance = null;
        NpcTalkPopup.instance = null;
        // Eleven frames, one more than the ten-frame lockout the first test expects after an exit.
        for (int i = 0; i <= 10; i++)
            sdk.SendMessage("Update"); // lets a press of an earlier test pass
    }

    [Fact]
    public void BackKeyExitsOnceThenPassesOverTenFrames()
    {
        Input.HoldForFrame(KeyCode.Escape, sdk);
        for (int i = 0; i < 10; i++)
            Input.HoldForFrame(KeyCode.Home, sdk);
        Assert.Equal(new[] { "Exit" }, calls);

        // The eleventh press falls outside the lockout and exits again.
        Input.HoldForFrame(KeyCode.Home, sdk);
        Assert.Equal(new[] { "Exit", "Exit" }, calls);
    }

    [Fact]
    public void ExitShowsTheTipsWhenAGiftWaitsForTheNextDay()
    {
        // A named level plus a gift on day 2, which is loginDay + 1, is expected to show the tips
        // rather than exit.
        Application.loadedLevelName = "test";
        LoginGiftDataCenter.untakenDays.Add(2);
        Input.HoldForFrame(KeyCode.Escape, sdk);
        Assert.True(ExitTipsPopup.instance.isShow);
        Assert.Empty(calls);

        for (int i = 0; i < 10; i++)
            sdk.SendMessage("Update");
        Input.HoldForFrame(KeyCode.Escape, sdk);
        Assert.Equal(new[] { "Exit" }, calls);
    }

    [Fact]
    public void TaskKeyOpensANpcTalkThatStopsTheStickUntilKeyZero()
    {
        new GameObject("TaskCell").AddComponent<TaskCell>();
        Send("OnMove", "0.5 -1");
        Send("OnPress", "8");
        // While the talk popup is set, this move must leave the stick at 0.5, -1.
        Send("OnMove", "1 1");
        Assert.Equal(0.5f, Joystick.position.x);
        Assert.Equal(-1f, Joystick.position.y);

        Send("OnPress", "0");
        Assert.Null(NpcTalkPopup.instance);
        Send("OnMove", "1 1");
        Assert.Equal(1f, Joystick.position.x);
    }

    [Fact]
    public void ExpKeyShowsThenHidesTheExpPanelAndTheBottomBar()
    {
        MainPanel mainPanel = new GameObject("MainPanel").AddComponent<MainPanel>();
        new GameObject("ExpPanel").AddComponent<ExpPanel>();
        // isShow is static and may have been left true by an earlier test.
        ExpPanel.isShow = false;
        Send("OnPress", "5");
        Assert.True(ExpPanel.isShow);
        Assert.False(mainPanel.isShowBottom);

        Send("OnPress", "5");
        Assert.False(ExpPanel.isShow);
        Assert.True(mainPanel.isShowBottom);
    }
}
