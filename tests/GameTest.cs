using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The tests share static state (ServerConfig, the activity's calls): one collection, run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game once, as the player does: the GameMain object gets Start.
public class Game
{
    public List<string> startCalls;

    public Game()
    {
        GameObject gameMain = new GameObject("GameMain");
        gameMain.AddComponent<GameMain>();
        gameMain.SendMessage("Start");
        startCalls = new List<string>(AndroidJavaObject.calls);
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
    }
}

[CollectionDefinition("game")]
public class GameCollection : ICollectionFixture<Game>
{
}

[Collection("game")]
public abstract class GameTest
{
    protected List<string> calls = AndroidJavaObject.calls;
    protected RoleData role = PlayerData.getInstance().data;
    protected GameObject sdk = SDKInterface.Instance.gameObject;

    protected GameTest()
    {
        calls.Clear();
        SDKPlatform.CUR_PLATFORM = SDKPlatformType.uc;
        ServerConfig.market = 0;
        ServerConfig.sign = "s1";
        ServerConfig.serverId = 7;
        ServerConfig.serverName = "1区 天下";
        ServerConfig.userID = "uc_42";
        role.roleId = 1001;
        role.nickname = "阿飞";
        role.lvl = 30;
        role.vipType = 103;
        role.league_name = "盟";
        role.factionVo.name = "";
        role.moneyData.gold = 500;
        SDKInterface.RemoveServerLog();
    }

    // A message from the activity to the SDKInterface object.
    protected void Send(string method, string argument)
    {
        sdk.SendMessage(method, argument);
    }
}
