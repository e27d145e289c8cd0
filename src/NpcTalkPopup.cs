/*
 * Registers itself as instance on Awake; Click clears it, which lets MoveUtil.canMove return true
 * again.
 */
using UnityEngine;

public class NpcTalkPopup : MonoBehaviour
{
    public static NpcTalkPopup instance;

    void Awake()
    {
        instance = this;
    }

    public void Click(GameObject go)
    {
        instance = null;
    }
}
