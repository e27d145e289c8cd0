using UnityEngine;

public class TaskCell : MonoBehaviour
{
    public static TaskCell Instance;

    void Awake()
    {
        Instance = this;
    }

    // Runs the tracked task: opens its NPC talk.
    public void onClick(GameObject go)
    {
        new GameObject("NpcTalkPopup").AddComponent<NpcTalkPopup>();
    }
}
