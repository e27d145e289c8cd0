public class ServerConfig
{
    public static int market;
    public static string sign;
    public static string center_server; // host[:port] of the center server
    public static int serverId;
    public static string serverName; // "<zone> <name>"
    public static string userID; // "<prefix>_<sdk uid>"
}
