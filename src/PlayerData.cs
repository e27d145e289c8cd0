/// <summary>
/// A lazily created singleton holding the one RoleData that RolePlayer.roleData also returns.
/// </summary>
public class PlayerData
{
    private static PlayerData instance;
    public RoleData data = new RoleData();

    public static PlayerData getInstance()
    {
        if (instance == null)
            instance = new PlayerData();
        return instance;
    }
}
