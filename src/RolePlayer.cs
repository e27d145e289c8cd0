/// <summary>
/// A lazily created singleton whose roleData reads through to PlayerData's data object on each
/// access, the same reference rather than a copy.
/// </summary>
public class RolePlayer
{
    private static RolePlayer instance;

    public static RolePlayer getInstance()
    {
        if (instance == null)
            instance = new RolePlayer();
        return instance;
    }

    public RoleData roleData
    {
        get
        {
            return PlayerData.getInstance().data;
        }
    }
}
