/*
 * Static debug state shared by every caller. Each flag hides one kind of display element.
 * debugActive reports whether any flag is set. The static collections hold references to the debug
 * menu, an overlay panel, and active skeletons, bubbles and boxes.
 */
using pellaNo.Manager;
using pellaNo.Rendering;
using System.Collections.Generic;
using UnityEngine;

public static class DebugMenuData
{
    public static bool debugActive
    {
        get
        {
            // True if at least one hide flag is set, false only when all seven are clear.
            return (((((isHudHidden || isAnimHidden) || (isBubblesHidden || isCharHidden)) || isPrivomexHidden) || isRewardsHidden) || isPlayerNumHidden);
        }
    }

    public static bool isHudHidden = false;

    public static bool isAnimHidden;

    public static bool isBubblesHidden;

    public static bool isCharHidden;

    public static bool isPrivomexHidden;

    public static bool isRewardsHidden;

    public static bool isPlayerNumHidden;

    public static DebugMenu debugMenu;

    public static UIPanel PlayerNumOverlay;

    public static List<SpineScene> activeSkeletons;

    public static HashSet<DialogueBubble> activeBubbles;

    public static HashSet<DialogueBox> activeBoxes;
}
