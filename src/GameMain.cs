/*
 * The entry component: when the host calls Start, it has SDKInterface create itself.
 */
using UnityEngine;

public class GameMain : MonoBehaviour
{
    void Start()
    {
        SDKInterface.Create();
    }
}
