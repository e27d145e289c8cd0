using System.Collections.Generic;

public class LoginGiftDataCenter
{
    public static int loginDay;
    public static List<int> untakenDays = new List<int>(); // filled by the game's gift data

    public static bool HasNextDayGifts()
    {
        return untakenDays.Contains(loginDay + 1);
    }
}
