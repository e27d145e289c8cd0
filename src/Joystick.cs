/*
 * Holds one static stick position, shared by every reader and writer.
 */
using UnityEngine;

public class Joystick
{
    public static Vector2 position;
}
