/*
 * Sets the static icon flag on Awake and copies the bool body of each hideOrShowBottom
 * notification into isShowBottom.
 */
using UnityEngine;

public class MainPanel : MonoBehaviour
{
    public static bool isShowIconState;
    public bool isShowBottom = true;

    void Awake()
    {
        isShowIconState = true;
        AppFacade.getInstance().RegisterObserver("hideOrShowBottom", body => isShowBottom = (bool)body);
    }
}
