/*
 * DebugMenu is an empty subclass of Window and adds no members.
 */
using System.Runtime.CompilerServices;
using UnityEngine;
using pellaNo;
using pellaNo.Rendering;

public class DebugMenu : Window
{
}
