/*
 * Exposes shared button and notification-icon prefabs through its static component base.
 */
using pellaNo.Objects;
using UnityEngine;

using pellaNo.UI;

public class PrefabContainer : gtStaticComponent<PrefabContainer>
{
    public kpButton normalButton;
    public kpButton lockedButton;
    public GameObject notificationIcon;
}
