/// <summary>
/// Movement is allowed only while no NpcTalkPopup is held in its static instance.
/// </summary>
public class MoveUtil
{
    public static bool canMove()
    {
        return NpcTalkPopup.instance == null;
    }
}
