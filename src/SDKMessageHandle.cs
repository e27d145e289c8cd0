// What the SDK sends up through SDKInterface.OnMessage: "Login <uid>", "LoginOut"; anything else is left alone.
public class SDKMessageHandle
{
    public static void HandleMessage(string msg)
    {
        string[] args = msg.Split(' ');
        switch (args[0])
        {
            case "Login":
                ServerConfig.userID = SDKPlatform.CUR_PLATFORM + "_" + args[1];
                if (SDKPlatform.CUR_PLATFORM == SDKPlatformType.WeiUU)
                    SDKInterface.weiuuId = args[1];
                break;
            case "LoginOut":
                ServerConfig.userID = null;
                break;
        }
    }
}
