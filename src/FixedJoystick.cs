/*
 * Adds nothing to Joystick, so it behaves exactly as the base class does.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class FixedJoystick : Joystick
{

}
