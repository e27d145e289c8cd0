/*
 * Connects the game to an Android-side SDK. Static methods build argument strings from role and
 * server data and call same-named Java methods on the current activity through CallSDKInterface,
 * picking fields by SDKPlatform.CUR_PLATFORM. Create must run first: it makes the persistent
 * singleton and calls native Init. Payments go straight to native Pay, or on two platforms first
 * fetch an order from the center server over HTTP and pay from loadServerComplete. A small file
 * under persistentDataPath carries the server sign from a payment to the later SendMsgToPhp
 * report.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
using MiniJSON;

/// <summary>
/// One instance exists once Create has run; the native calls are static and don't need it, but Pay,
/// the HTTP callbacks and the string-argument handlers are instance methods.
/// </summary>
public class SDKInterface : MonoBehaviour
{
    /// <summary>
    /// Frame counter for the Escape/Home cooldown in Update: 0 means a press can be handled, and
    /// any positive value means one was handled recently.
    /// </summary>
    private int count = 0;
    /// <summary>
    /// Divides gold into the currency amount in Pay, so 1000 gold gives 100. Update also uses it as
    /// the cooldown length in frames.
    /// </summary>
    private const int EXCHANGE_RATE = 10;
    /// <summary>
    /// Set only by Create, so Instance returns null before that.
    /// </summary>
    private static SDKInterface instance = null;
    /// <summary>
    /// Last URL sent by SendMsgToPhp.
    /// </summary>
    private static string yybUrl = null;
    public string message = "";
    /// <summary>
    /// Path of server.data; every method that touches the file rebuilds it from persistentDataPath
    /// before use.
    /// </summary>
    private static string serverLogPath = null;
    /// <summary>
    /// Market ids for which IsYYBLogin is true; needLoginOut holds the same sixteen ids plus
    /// 40030001.
    /// </summary>
    private static List<int> YYBLoginMarket = new List<int>
    {
        1400001, 2320001, 2320002, 2360002, 2360004, 2280002, 1400002, 350001,
        350002, 2100003, 2100004, 2100005, 2100006, 2100007, 2500002, 2700002
    };
    private static List<int> needLoginOut = new List<int>
    {
        1400001, 2320001, 2320002, 2360002, 2360004, 2280002, 1400002, 350001,
        350002, 2100003, 2100004, 2100005, 2100006, 2100007, 2500002, 40030001, 2700002
    };
    /// <summary>
    /// Market ids for which IsNeedShowCenter is true.
    /// </summary>
    private static List<int> needCenterMarket = new List<int>
    {
        2220001, 2280001, 2280003, 2280004, 2280005, 2280006, 2380001, 2660001
    };
    public static bool IsCreateRole; // 是否创建角色
    /// <summary>
    /// Read from the sixth space-separated token of the sdkConfig resource in Create.
    /// </summary>
    public static bool IsDontNeedEffect;
    /// <summary>
    /// Sent as the userID query field when GetOrderId requests an order.
    /// </summary>
    public static string weiuuId;
    /// <summary>
    /// Currency amount from the latest Pay call: goldNum divided by EXCHANGE_RATE with integer
    /// truncation, so 15 gold gives 1.
    /// </summary>
    private int money;

    /// <summary>
    /// Each of these three properties checks ServerConfig.market against its list on every read, so
    /// a change of market shows at once.
    /// </summary>
    public static bool IsYYBLogin
    {
        get
        {
            if (YYBLoginMarket.Contains(ServerConfig.market))
                return true;
            return false;
        }
    }

    public static bool IsNeedLoginOut
    {
        get
        {
            if (needLoginOut.Contains(ServerConfig.market))
                return true;
            return false;
        }
    }

    public static bool IsNeedShowCenter
    {
        get
        {
            if (needCenterMarket.Contains(ServerConfig.market))
                return true;
            return false;
        }
    }

    public static SDKInterface Instance
    {
        get
        {
            return instance;
        }
    }

    /// <summary>
    /// A second call finds instance already set and does nothing. The GameObject survives scene
    /// loads, and native Init runs before the config resource is read.
    /// </summary>
    public static void Create()
    {
        if (instance == null)
        {
            GameObject gameObject = new GameObject("SDKInterface");
            DontDestroyOnLoad(gameObject);
            instance = gameObject.AddComponent<SDKInterface>();
            Init();

            TextAsset textAsset = Resources.Load<TextAsset>("loading/sdkConfig");
            // A missing resource forces IsDontNeedEffect to false.
            if ( textAsset == null || textAsset.text == null)
            {
                Print("未读取到sdkConfig配置文件");
                IsDontNeedEffect = false;
            }
            else
            {
                // Tokens are split on single spaces; with fewer than six tokens the flag keeps its
                // current value. bool.Parse accepts only true or false, in any case, and throws on
                // anything else.
                string[] sdkConfigData = textAsset.text.Split(' ');
                if (sdkConfigData.Length > 5) IsDontNeedEffect = bool.Parse(sdkConfigData[5]);
                Print("IsDontNeedEffect=" + IsDontNeedEffect);
            }
        }
    }

    /// <summary>
    /// Builds one argument string for the current platform and sends it to native Pay; platforms
    /// with no case send nothing. goldNum is the in-game amount and money the currency amount:
    /// goldNum 1000 gives money 100, and some branches send money*100, which is 10000.
    /// </summary>
    public void Pay(int goldNum, int waresid = 0)
    {
        money = goldNum / EXCHANGE_RATE;
        RoleData roleData = RolePlayer.getInstance().roleData;
        // Shared tail of most payment strings: the server sign and the market joined by a pipe.
        string extinfo = ServerConfig.sign + "|" + ServerConfig.market;
        string callback_info = "http://" + ServerConfig.center_server + "/jalsalor/api/pay_callback.php?r=";
        string channelName = LanUtil.getValue("100211");
        string factionName = roleData.factionVo.name;
        // An empty faction name is replaced with a localized default before it goes into any
        // payment string.
        if(string.IsNullOrEmpty(factionName))factionName = LanUtil.getValue("105310");
        switch (SDKPlatform.CUR_PLATFORM)
        {
            case SDKPlatformType.yijie:
                // This branch appends its route name to the callback URL's r parameter and sends
                // that URL as the last field.
                callback_info += "1sdk";
                Pay(string.Format("{0} {1} {2} {3}", money, channelName, ServerConfig.sign, callback_info));
                break;
            case SDKPlatformType.uc:
                Pay(money + " " + roleData.roleId + " " + roleData.nickname + " " + roleData.lvl + " " + extinfo);
                Print("UC支付参数=" + money + " " + roleData.roleId + " " + roleData.nickname + " " + roleData.lvl + " " + extinfo);
                break;
            case SDKPlatformType.Quick:
                Pay(goldNum + " 0.1 " + money + " " + extinfo);
                break;
            //百度在线或是享赢百度游戏
            case SDKPlatformType.XyzzBaidu:
            case SDKPlatformType.baidu:
                Pay(channelName + " " + money + " " + extinfo);
                break;
            case SDKPlatformType.ljapp:
                Pay((money*100) + " 元宝 " + goldNum + " " + extinfo);
                break;
            case SDKPlatformType.syg:
                Pay(money + " " + extinfo);
                break;

            case SDKPlatformType.TanWan:
                // Adding DateTime.Now.Ticks after the pipe makes each payment's extra-info string
                // differ from the ones before it.
                Pay(money * 100 + " " + extinfo + "|" + System.DateTime.Now.Ticks + " " + ServerConfig.serverId);
                break;
            case SDKPlatformType.LeWan:
                Pay(roleData.nickname + " " + ServerConfig.serverId + " " + extinfo + "|" + roleData.roleId + " " + money + " " + goldNum + " " + "207000010");
                // Saves the current sign to server.data, so a later SendMsgToPhp reports this sign
                // even if ServerConfig.sign has changed since.
                writeServerSignToLog();
                break;
            case SDKPlatformType.huawei:
                Pay(money + " 元宝 可购买游戏中道具 " + roleData.roleId + "|" + extinfo);
                Print("华为支付参数=" + money + " 元宝 可购买游戏中道具 " + roleData.roleId + "|" + extinfo);
                break;
            case SDKPlatformType.mi:
                Pay(money + " " + roleData.moneyData.gold + " " + roleData.vipType + " " + roleData.lvl + " " + factionName + " " + roleData.nickname + " " + roleData.roleId + " " + ServerConfig.serverId + " " + extinfo);
                Print("小米支付参数=" + money + " " + roleData.moneyData.gold + " " + roleData.vipType + " " + roleData.lvl + " " + factionName + " " + roleData.nickname + " " + roleData.roleId + " " + ServerConfig.serverId + " " + extinfo);
                break;
            case SDKPlatformType.qihoo:
                Pay(money + " " + EXCHANGE_RATE + " " + channelName + " 207000010 灵域戮仙 " + roleData.nickname + " " + roleData.roleId + " " + extinfo);
                Print("360支付参数=" + money + " " + EXCHANGE_RATE + " " + channelName + " 207000010 灵域戮仙 " + roleData.nickname + " " + roleData.roleId + " " + extinfo);
                break;
            case SDKPlatformType.CyQQ:
            case SDKPlatformType.LsyQQ:
            case SDKPlatformType.XyzzQQ:
            case SDKPlatformType.LxQQ:
            case SDKPlatformType.QQ:
                Pay(goldNum + " 207000010 " + extinfo + "|" + System.DateTime.Now.Ticks + " " + money);
                writeServerSignToLog();
                break;
            case SDKPlatformType.Vivo:
                // This branch asks the server for an order first. The text is laid out so its
                // third space-separated token is money, which GetOrderFromPhp reads. serverName
                // must contain a space: "S1 Name" becomes "S1-Name".
                GetOrderFromPhp("元宝 可购买游戏中道具 " + money +" "+ roleData.vipType + " " + roleData.lvl + " " + factionName + " " + roleData.roleId + " " + roleData.nickname + " " + ServerConfig.serverName.Split(' ')[0] + "-" + ServerConfig.serverName.Split(' ')[1] );
                break;
            case SDKPlatformType.OPPO:
                Pay(extinfo + " " + money + " " + goldNum + "元宝 元宝");
                break;
            case SDKPlatformType.mumayi:
                Pay(ServerConfig.serverId + " " + roleData.nickname + " " + roleData.lvl + " 元宝 " + money + " " + extinfo);
                break;
            case SDKPlatformType.YY:
                Pay(ServerConfig.serverId + " 207000010 " + goldNum + " 0.1 元宝 " + roleData.roleId + " " + roleData.nickname + " " + extinfo);
                break;
            case SDKPlatformType.JjEfun:
            case SDKPlatformType.EFun:
                Pay(roleData.roleId + " " + roleData.nickname + " " + roleData.lvl + " " + ServerConfig.serverId + " " + extinfo + " " + money +" "+ money + "CNY " + goldNum + "元宝");
                break;
            case SDKPlatformType.dayu:
                // Half the gold amount, truncated: goldNum 1000 gives 500 and goldNum 15 gives 7.
                // It fills both the product id suffix and the amount field.
                int remainder = (int)(0.50f * goldNum);
                Pay(ServerConfig.serverId + "|" + roleData.roleId + "|com.soldevex.legame." + remainder + "|" + remainder);
                break;
            case SDKPlatformType.JiuBang:
                // A vipType of 0 or below maps to 0; otherwise it becomes vipType modulo 100, plus
                // one. So 203 gives 4 and 100 gives 1.
                int vip = roleData.vipType > 0 ? roleData.vipType % 100 + 1 : 0;
                Pay(roleData.moneyData.gold + " " + vip + " 207000010 " + 0.1d + " " + goldNum + " " + extinfo);
                break;
            case SDKPlatformType.shenqi:
                Pay(extinfo + "|" + System.DateTime.Now.Ticks + " " + ServerConfig.serverId + " " + money + " " + goldNum + " 元宝");
                break;
            case SDKPlatformType.WeiUU:
                // GetOrderId reads the first five space-separated tokens by position;
                // "{goldNum}元宝" counts as one token, so the spaces must stay where they are.
                GetOrderId("207000010 元宝 " + goldNum + "元宝 " + money + " " + extinfo + "|" + System.DateTime.Now.Ticks);
                break;
            case SDKPlatformType.yyw:
                Pay("元宝 " + money * 100 + " " + extinfo);
                break;
        }
    }

    private static void Init()
    {
        CallSDKInterface("Init");
    }

    public static void Login(string platform = null)
    {
        CallSDKInterface("Login", platform);
    }

    public static void LoginOut()
    {
        CallSDKInterface("LoginOut");
    }

    public static void ShowCenter()
    {
        CallSDKInterface("ShowCenter");
    }

    /// <summary>
    /// Shows the exit-tips popup instead of exiting only when no popup is open, next-day gifts
    /// exist and the loaded level is "test". A second Escape while the popup is open therefore
    /// reaches native Exit.
    /// </summary>
    public static void Exit()
    {
        if (ExitTipsPopup.instance == null && LoginGiftDataCenter.HasNextDayGifts() && Application.loadedLevelName == "test")
            ExitTipsPopup.getInstance().show();
        else
            CallSDKInterface("Exit");
    }

    /// <summary>
    /// bool.ToString sends "True" or "False".
    /// </summary>
    public static void ShieldPush(bool isShield)
    {
        CallSDKInterface("ShieldPush", isShield.ToString());
    }

    private static void Pay(string param)
    {
        CallSDKInterface("Pay", param);
    }

    public static void PopupDialog(string title, string content)
    {
        // Title and content are joined by a single space.
        CallSDKInterface("PopupDialog", title + " " + content);
    }

    /// <summary>
    /// Requests an order from the center server. The text is passed as custom data and comes back
    /// as customParam in loadServerComplete, which builds the final payment string from it.
    /// </summary>
    private void GetOrderFromPhp(string text)
    {
        // Takes the segment after the first underscore: "abc_123" gives "123", and "a_b_c" gives
        // "b".
        string userID = ServerConfig.userID.Split('_')[1];
        // The money value is token 2 of text; ext joins sign, market and userID with pipes.
        string url = string.Format("http://" + ServerConfig.center_server + "/jalsalor/api/pay_callback.php?r=vivo&type=PUSH&money={0}&ext={1}|{2}|{3}",
            text.Split(' ')[2], ServerConfig.sign, ServerConfig.market, userID);
        LoadManager.getInstance().LoadJson(url, loadServerComplete, text, loadServerError, null, 2);
    }
    /// <summary>
    /// Maps param tokens by position: for "207000010 元宝 1000元宝 100 sign|market|ticks", token 0 is
    /// productID, 1 is productName, 2 is productDesc, 3 is money and 4 is extension. Text fields
    /// are URL-encoded.
    /// </summary>
    private void GetOrderId(string param)
    {
        RoleData roleData = RolePlayer.getInstance().roleData;
        string url = string.Format("http://" + ServerConfig.center_server + "/jalsalor/api/pay_callback.php?r=wyhjh&getOrderId=1&userID={0}&productID={1}&productName={2}&productDesc={3}&money={4}&roleID={5}&roleName={6}&serverID={7}&serverName={8}&extension={9}",
             weiuuId, param.Split(' ')[0], DataUtils.UrlEncode(param.Split(' ')[1]),
             DataUtils.UrlEncode(param.Split(' ')[2]), param.Split(' ')[3], roleData.roleId,
             DataUtils.UrlEncode(roleData.nickname), ServerConfig.serverId,
             DataUtils.UrlEncode(ServerConfig.serverName), param.Split(' ')[4]);
        // param comes back as customParam, so the returned order id can be appended to it.
        LoadManager.getInstance().LoadJson(url, loadServerComplete, param, loadServerError, null, 2);
    }

    /// <summary>
    /// Turns the server's JSON reply into the native Pay string, choosing the layout by the current
    /// platform.
    /// </summary>
    private void loadServerComplete(LoadParam param)
    {      
        string value = "";
        var jsonDict = Json.Deserialize(param.text) as Dictionary<string, object>;
        switch (SDKPlatform.CUR_PLATFORM)
        {
            case SDKPlatformType.Vivo:
                Print(param.text);
                string orderNumber = JsonUtil.getString(jsonDict,"orderNumber");
                string accessKey = JsonUtil.getString(jsonDict, "accessKey");
                // The fetched order number and access key go in front of the original payment
                // text.
                value =  orderNumber + " " + accessKey + " " + param.customParam;
                break;
            case SDKPlatformType.WeiUU:
                string state = JsonUtil.getString(jsonDict, "state");
                Print("state="+state);
                // Any state other than "1" stops here, and no payment starts.
                if (state == "1")
                {
                    string orderId = JsonUtil.getString(jsonDict, "data.orderID");
                    value = param.customParam +" "+orderId;
                }
                else return;
                break;
        }
        Print(value);
        // Platforms without a case reach this line with value empty and still call native Pay.
        CallSDKInterface("Pay", value);
    }

    private void loadServerError(LoadRequest error)
    {
    }

    public static void copyToClipboard(string text)
    {
        CallSDKInterface("setClipboard", text);		
	}
	
    internal static void createRole()
    {
        if (SDKPlatformType.JiuBang == SDKPlatform.CUR_PLATFORM)
            CallSDKInterface("createRole");
    }

    /// <summary>
    /// Gets UnityPlayer.currentActivity through AndroidJavaClass and calls the Java method of that
    /// name on it. Both Java handles are disposed after each call.
    /// </summary>
    private static void CallSDKInterface(string methodName, object param = null)
    {

        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                // A null param calls the zero-argument Java method. Otherwise the value is passed
                // as the one argument: a string, or an int for UpdateLevel.
                if (param == null)
                    currentActivity.Call(methodName);
                else
                    currentActivity.Call(methodName, param);
            }
        }
    }
    /// <summary>
    /// Escape or Home sets count to 1. It then rises by one per frame, and after reaching 11 it
    /// resets to 0, so presses in the next ten frames are ignored.
    /// </summary>
    void Update()
    {
        if (count > 0)
        {
            count = count + 1;
            if (count > EXCHANGE_RATE)
                count = 0;
        }
        else if (Input.GetKeyDown(KeyCode.Escape) || (Input.GetKeyDown(KeyCode.Home) && count==0))
        {
            count++;
            Exit();
        }
    }

    /// <summary>
    /// Null or empty messages are dropped before they reach SDKMessageHandle.
    /// </summary>
    public void OnMessage(string msg)
    {
        if (string.IsNullOrEmpty(msg))
            return;
        SDKMessageHandle.HandleMessage(msg);
        Print(msg);
    }

    public static void Print(string msg)
    {
        Debug.Log(msg);
    }

    /// <summary>
    /// Only one platform sends the server id to native ServerLogin; all others do nothing.
    /// </summary>
    public static void ServerLogin()
    {
        switch (SDKPlatform.CUR_PLATFORM)
        {
            case SDKPlatformType.YY:
                CallSDKInterface("ServerLogin", ServerConfig.serverId);
                return;
        }
    }

    /// <summary>
    /// Static and never reset here. It starts as "enterServer" and, once either branch below flips
    /// it, stays "createRole" for the rest of the process.
    /// </summary>
    static string enterType = "enterServer";
    /// <summary>
    /// Reports role and server details to the native side in a platform-specific layout. Role data
    /// comes from PlayerData, not from RolePlayer as in Pay.
    /// </summary>
    public static void UpdatePlayerInfo()
    {
        var roleData = PlayerData.getInstance().data;
        string value = null;
        string nickName = roleData.nickname;
        string factionName = roleData.factionVo.name;
        // A nickname equal to the localized text for key 19 is swapped for the same default used
        // for faction names.
        if(nickName.Equals(LanUtil.getValue("19")))nickName = LanUtil.getValue("105310");
        if (string.IsNullOrEmpty(factionName)) factionName = LanUtil.getValue("105310");
        switch (SDKPlatform.CUR_PLATFORM)
        {
            case SDKPlatformType.yijie:
                // serverName must contain a space: "S1 Name" becomes "S1-Name", and any later
                // tokens are dropped.
                value = string.Format
                ("{0} {1} {2} {3} {4} {5} {6} {7}", roleData.roleId, nickName, roleData.lvl,
                ServerConfig.serverId, ServerConfig.serverName.Split(' ')[0] + "-" + ServerConfig.serverName.Split(' ')[1],
                roleData.moneyData.gold, roleData.vipType, factionName);                
                break;
            case SDKPlatformType.uc:
                value = string.Format
                ("{0} {1} {2} {3} {4}", roleData.roleId, nickName, roleData.lvl,
                ServerConfig.serverId, ServerConfig.serverName.Split(' ')[0] + "-" + ServerConfig.serverName.Split(' ')[1]);
                break;
            case SDKPlatformType.TanWan:
                value = ServerConfig.serverId.ToString();
                break;
            case SDKPlatformType.huawei:
                value = roleData.lvl + " " + nickName + " " + ServerConfig.serverId + " " + factionName;
                break;
            case SDKPlatformType.Vivo:
                value = roleData.roleId + " " + roleData.lvl + " " + ServerConfig.serverId + " " + nickName;
                break;
            case SDKPlatformType.OPPO:
                value = ServerConfig.serverId + " " + nickName + " " + roleData.lvl;
                break;
            case SDKPlatformType.syg:
                value = ServerConfig.serverId + " " + ServerConfig.serverName.Split(' ')[0] + "-" + ServerConfig.serverName.Split(' ')[1] + " " + nickName + " " + roleData.lvl;
                break;
            case SDKPlatformType.ljapp:
                value = enterType + " " + roleData.roleId + " " + nickName + " " + roleData.lvl +
                    " " + ServerConfig.serverId + " " + ServerConfig.serverName.Split(' ')[0] + "-" + ServerConfig.serverName.Split(' ')[1] +
                 " " + roleData.moneyData.gold + " " + roleData.vipType.ToString() + " " + factionName;
                // The first call builds an enterServer string, flips enterType and recurses. The
                // inner call builds and sends the createRole string, then the outer call sends the
                // enterServer string, so native receives createRole first.
                if (enterType == "enterServer")
                {
                    enterType = "createRole";
                    UpdatePlayerInfo();
                }
                break;
            //欢聚时代
            case SDKPlatformType.YY:
                value = roleData.nickname;
                break;
            case SDKPlatformType.QQ:
            case SDKPlatformType.XyzzQQ:
            case SDKPlatformType.LxQQ:
            case SDKPlatformType.LsyQQ:
            case SDKPlatformType.CyQQ:
                value = ServerConfig.serverId + " " + nickName + " " + roleData.lvl;//区服ID 角色名 角色等级
                break;
            case SDKPlatformType.JjEfun:
            case SDKPlatformType.EFun:
                value = nickName + " " + roleData.lvl + " " + ServerConfig.serverId +
                    " " + ServerConfig.serverName.Split(' ')[0] + "-" + ServerConfig.serverName.Split(' ')[1] +
                    " " + roleData.roleId;
                break;
            case SDKPlatformType.Quick:
                value = enterType + " " + ServerConfig.serverId + " " + ServerConfig.serverName.Split(' ')[0] + "-" + ServerConfig.serverName.Split(' ')[1] + " " + nickName + " " + roleData.roleId + " " + roleData.lvl
                    + " " + roleData.vipType + " " + roleData.moneyData.gold + " " + factionName;
                // For market 2660001, the role is reported through native CreateRole only while
                // IsCreateRole is set, which is then cleared. The recursive createRole report
                // below is skipped for that market.
                if (ServerConfig.market == 2660001 && IsCreateRole)
                {
                    CallSDKInterface("CreateRole", value);
                    IsCreateRole = false;
                }
                if (enterType == "enterServer" && ServerConfig.market != 2660001)
                {
                    enterType = "createRole";
                    UpdatePlayerInfo();
                }
                break;
            case SDKPlatformType.JiuBang:
                int vip = roleData.vipType > 0 ? roleData.vipType % 100 + 1 : 0;
                // Fields here are joined with & and the full serverName is sent, spaces included.
                value = nickName + "&" + roleData.lvl + "&" +ServerConfig.serverId + "&" + ServerConfig.serverName +
                     "&" + roleData.moneyData.gold + "&" + vip + "&" + roleData.league_name;
                break;
            case SDKPlatformType.shenqi:
                value = ServerConfig.serverId + " " + ServerConfig.serverId + " " + roleData.roleId+ " "+roleData.nickname;
                break;
            case SDKPlatformType.WeiUU:
                value = roleData.roleId + " " + roleData.lvl + " " + nickName + " " + ServerConfig.serverId + " " + ServerConfig.serverName.Split(' ')[0] + "-" + ServerConfig.serverName.Split(' ')[1]
                    + " " + roleData.vipType + " " + roleData.moneyData.gold;
                break;
            case SDKPlatformType.yyw:
                value = roleData.roleId + " " + roleData.nickname + " " + roleData.lvl + " " + ServerConfig.serverId + " " + ServerConfig.serverName;
                break;
        }
        // Unlisted platforms leave value null, and nothing is sent.
        if (value != null)
        {
            Print(value);
            CallSDKInterface("UpdatePlayerInfo", value);
        }
    }

    /// <summary>
    /// Forwards the level only for the platforms in the first group; the listed empty cases and any
    /// other platform do nothing.
    /// </summary>
    public static void UpdateLevel(int level)
    {
        switch (SDKPlatform.CUR_PLATFORM)
        {
            case SDKPlatformType.yijie:
            case SDKPlatformType.uc:
            case SDKPlatformType.shenqi:
            case SDKPlatformType.WeiUU:
            case SDKPlatformType.JjEfun:
            case SDKPlatformType.Quick:
            case SDKPlatformType.EFun:
            case SDKPlatformType.ljapp:
            case SDKPlatformType.syg:
            case SDKPlatformType.Vivo:
            case SDKPlatformType.YY:
            case SDKPlatformType.JiuBang:
            CallSDKInterface("UpdateLevel", level);
            break;
            case SDKPlatformType.XyzzBaidu:
                break;
            case SDKPlatformType.CyQQ:
                break;
            case SDKPlatformType.LxQQ:
                break;
            case SDKPlatformType.LsyQQ:
                break;
            case SDKPlatformType.baidu:
                break;
            case SDKPlatformType.LeWan:
                break;
            case SDKPlatformType.XyzzQQ:
                break;
            case SDKPlatformType.soha:
                break;
            case SDKPlatformType.QQ:
                break;
            case SDKPlatformType.dayu:
                break;
        }
    }

    /// <summary>
    /// Appends the server sign, taken from server.data when present, and the market to the given
    /// URL, then loads it. The result goes to SendComplete.
    /// </summary>
    public void SendMsgToPhp(string msg)
    {
        yybUrl = msg + "&serverFlag=" + serverSign + "&market="+ ServerConfig.market;
        LoadManager.getInstance().LoadJson(yybUrl, SendComplete, null, null, null, 2);		
    }

    /// <summary>
    /// Runs only after a successful load. Deleting server.data means later reports fall back to
    /// ServerConfig.sign until another payment writes the file.
    /// </summary>
    private void SendComplete(LoadParam param)
    {
        Print(param.text);
        RemoveServerLog();
    }

    public static void GetChannelID()
    {
        CallSDKInterface("GetChannelID");
    }

    /// <summary>
    /// Expects "x y", such as "0.5 -1", and writes both values into Joystick.position only when
    /// MoveUtil.canMove allows it.
    /// </summary>
    public void OnMove(string direction)
    {
        if (MoveUtil.canMove())
        {
            string[] str = direction.Split(' ');
            Joystick.position.x = float.Parse(str[0]);
            Joystick.position.y = float.Parse(str[1]);
        }
    }

    /// <summary>
    /// Parses the key as an int. Only 0 acts below 5 (negatives included): it clicks an open NPC
    /// talk popup. Keys 5, 6 and 8 send notifications or click the task cell, and 7 does nothing.
    /// </summary>
    public void OnPress(string attackType)
    {
        Print("新游按键事件:" + attackType);
        int key = int.Parse(attackType);
        if (key < 5)
        {
            if(key==0 && NpcTalkPopup.instance!=null)
            {
                NpcTalkPopup.instance.Click(null);
            }
        }
        else
        {
            switch (key)
            {
                case 5:
                    // 按键5、经验开关
                    if (MainPanel.isShowIconState)
                    {
                        if (ExpPanel.isShow)
                        {
                            AppFacade.getInstance().SendNotification("hideExpPanel");
                            AppFacade.getInstance().SendNotification("hideOrShowBottom", true);
                        }
                        else 
                        {
                            AppFacade.getInstance().SendNotification("showExpPanel", 10);
                            AppFacade.getInstance().SendNotification("hideOrShowBottom", false);
                        }
                    }
                    break;
                case 6:
                    // 按键6：快捷换怪 
                    AppFacade.getInstance().SendNotification("change_monster");
                    break;
                case 7:
                    break;
                case 8:
                    // 操作按键8
                    if (TaskCell.Instance != null) TaskCell.Instance.onClick(null);
                    break;

            }     
        }
    }


    /// <summary>
    /// Overwrites server.data with the current sign as a single UTF-8 line.
    /// </summary>
    public static void writeServerSignToLog()
    {
        serverLogPath = Application.persistentDataPath + "/server.data";
        using (StreamWriter sw = new StreamWriter(serverLogPath, false, Encoding.UTF8))
        {
            sw.WriteLine(ServerConfig.sign);
        }
    }

    /// <summary>
    /// Returns the first line of server.data. It falls back to ServerConfig.sign when the file is
    /// missing, the line is empty or reading throws.
    /// </summary>
    string serverSign
    {
        get
        {
            serverLogPath = Application.persistentDataPath + "/server.data";
            if (File.Exists(serverLogPath))
            {
                try
                {
                    using (StreamReader sr = new StreamReader(serverLogPath))
                    {
                        String line = sr.ReadLine();
                        if (string.IsNullOrEmpty(line))
                            return ServerConfig.sign;
                        return line;
                    }
                }
                catch (Exception)
                {
                    return ServerConfig.sign;
                }
            }
            return ServerConfig.sign;
        }
    }

    /// <summary>
    /// The existence check means a missing file is simply skipped.
    /// </summary>
    public static void RemoveServerLog()
    {
        serverLogPath = Application.persistentDataPath + "/server.data";
        if (File.Exists(serverLogPath))
        {
            File.Delete(serverLogPath);
        }
    }

    internal static void TurnToAppStore()
    {
       
    }

    public void CheckYYBLogin(string check)
    {
        
    }

    public void CheckLoginOut(string check)
    {
        
    }

    public void CheckShowCenter(string check)
    {
        
    }
}
