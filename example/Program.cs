// The host's part, as the Unity player and the Android activity would do it: creates the GameMain object and
// calls its Start, then reads standard input. A line naming a KeyCode (Escape, Home) holds that key down for
// one frame; a line "Method argument" is a message from the activity to the SDKInterface object.
using System;
using UnityEngine;

class Program
{
    static void Main()
    {
        GameObject gameMain = new GameObject("GameMain");
        gameMain.AddComponent<GameMain>();
        gameMain.SendMessage("Start");
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            KeyCode key;
            string[] message = line.Split(new char[] { ' ' }, 2);
            if (Enum.TryParse(line, out key))
                Input.HoldForFrame(key, SDKInterface.Instance.gameObject);
            else
                SDKInterface.Instance.gameObject.SendMessage(message[0], message.Length > 1 ? message[1] : null);
        }
    }
}
