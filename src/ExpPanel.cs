/*
 * Keeps the static isShow flag in step with the showExpPanel and hideExpPanel notifications it
 * registers for in Awake.
 */
using UnityEngine;

public class ExpPanel : MonoBehaviour
{
    public static bool isShow;

    void Awake()
    {
        AppFacade.getInstance().RegisterObserver("showExpPanel", body => isShow = true);
        AppFacade.getInstance().RegisterObserver("hideExpPanel", body => isShow = false);
    }
}
