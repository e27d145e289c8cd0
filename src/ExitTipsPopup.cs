/*
 * A popup singleton with a visibility flag; show only sets isShow.
 */
using UnityEngine;

public class ExitTipsPopup : MonoBehaviour
{
    public static ExitTipsPopup instance;
    public bool isShow;

    void Awake()
    {
        instance = this;
    }

    public static ExitTipsPopup getInstance()
    {
        if (instance == null)
            new GameObject("ExitTipsPopup").AddComponent<ExitTipsPopup>();
        return instance;
    }

    public void show()
    {
        isShow = true;
    }
}
