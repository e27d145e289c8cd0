/// <summary>
/// A plain role record. The nested faction and money objects start non-null, so their fields can be
/// set directly.
/// </summary>
public class RoleData
{
    public long roleId;
    public string nickname;
    public int lvl;
    public int vipType;
    public string league_name;
    public FactionVo factionVo = new FactionVo();
    public MoneyData moneyData = new MoneyData();
}

public class FactionVo
{
    public string name;
}

public class MoneyData
{
    public long gold;
}
