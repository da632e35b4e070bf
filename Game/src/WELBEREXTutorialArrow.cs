/*
 * Places a tutorial arrow beside a marker object, points it in one of four directions, and can
 * surround the marker with four blocking colliders. AttacheToMarker does all the setup. It chooses
 * the parent and layer, takes the position and size from the marker's BoxCollider, rotates the
 * arrow, and adds a handler to the marker's UIButton click list. When input is blocked and a
 * button exists, the marker is temporarily moved under the arrow. OnArrowTargetClicked later
 * restores it, removes the handler and notifies the tutorial manager.
 */
using UnityEngine;
using System.Collections.Generic;
using pellaNo.UI;
using pellaNo.Objects;
using pellaNo.Serialization;
using AppProtos;

public class WELBEREXTutorialArrow : MonoBehaviour
{
    [SerializeField]
    public UISprite m_arrowIcon;
    public GameObject m_arrowObj;
    public GameObject m_colliderLeft;
    public GameObject m_colliderRight;
    public GameObject m_colliderTop;
    public GameObject m_colliderBottom;

    public GameObject m_colliderOverlay;

    //object set temporarily to not block gui
    private GameObject m_target;
    private Transform m_prevParent;
    //catching arrow click delegates in case user prefab have
    private List<EventDelegate> m_arrowClickDelegate;

    public void AttacheToMarker(GameObject marker, TutorialArrow arrowData)
    {
        this.gameObject.name = "TutorialArrow_" + arrowData.name;
        //move it to target
        bool tryUi = (marker.layer == LayerMask.NameToLayer("UI"));
        if (tryUi)
        {
            this.transform.parent = gtSingleton<UiManager>.Instance.UiRoot2d.transform;
        }
        else
        {
            this.transform.parent = marker.transform.parent;
        }
        WELBEREXUtilities.SetLayerRecursively(this.gameObject, marker.layer);
        if (tryUi)
        {
            this.transform.position = marker.transform.position;
        }
        else
        {
            this.transform.localPosition = marker.transform.localPosition;

        }
        // Scale is reset after reparenting so the arrow keeps its own size under the new parent.
        this.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        this.transform.position += new Vector3 (arrowData.screenOffsetX, arrowData.screenOffsetY, 0);
        //find collider for marker to get widht/height

        BoxCollider col = marker.GetComponent<BoxCollider>();
        // Falls back to a child collider. With none at all, the size stays zero, the arrow sits on
        // the marker, and no blocking is set up.
        if (col == null)
            col = marker.GetComponentInChildren<BoxCollider>();

        Vector3 size = new Vector3(0, 0, 0);
        Vector3 center = new Vector3(0, 0, 0);

        if (col != null)
        {
            size = col.size;
            // Scaling by lossyScale gives the world extent: a 2x1 collider under a scale of 50
            // becomes 100x50, so SD_TOP then offsets the arrow by (0, -25, 0).
            size.Scale(col.transform.lossyScale);
            // An off-origin collider center replaces the earlier position with the collider's
            // world center plus the same screen offset.
            if (col.center != Vector3.zero) {
                center = col.transform.TransformPoint (col.center);
                this.transform.position = center + new Vector3 (arrowData.screenOffsetX, arrowData.screenOffsetY, 0);
            }
        }

        Vector3 offset = new Vector3(0, 0, 0);
        // Each direction sets a rotation and a half-extent offset toward the marker's edge; an
        // unmatched direction leaves the offset at zero and the rotation unchanged.
        if (arrowData.direction == TutorialArrow.Direction.SD_TOP)
        {
            m_arrowObj.transform.localEulerAngles = new Vector3(0, 0, 0);
            offset = new Vector3(0, -size.y / 2, 0);
            if (m_arrowIcon)
            {
                m_arrowIcon.flip = UIBasicSprite.Flip.Nothing;
            }
        }
        else if (arrowData.direction == TutorialArrow.Direction.SD_DOWN)
        {
            m_arrowObj.transform.localEulerAngles = new Vector3(0, 0, 180);
            offset = new Vector3(0, size.y / 2, 0);
            if (m_arrowIcon)
            {
                m_arrowIcon.flip = UIBasicSprite.Flip.Vertically;
            }
        }
        else if (arrowData.direction == TutorialArrow.Direction.SD_RIGHT )
        {
            m_arrowObj.transform.localEulerAngles = new Vector3(0, 0, 90);
            offset = new Vector3(size.x / 2, 0, 0);
            if (m_arrowIcon)
            {
                m_arrowIcon.flip = UIBasicSprite.Flip.Vertically;
            }
        }
        else if (arrowData.direction == TutorialArrow.Direction.SD_LEFT)
        {
            m_arrowObj.transform.localEulerAngles = new Vector3(0, 0, 270);
            offset = new Vector3(-size.x / 2, 0, 0);
            if (m_arrowIcon)
            {
                m_arrowIcon.flip = UIBasicSprite.Flip.Nothing;
            }
        }

        // Only the arrow child is shifted, so the root stays on the center that the blockers are
        // placed around.
        m_arrowObj.transform.position = this.transform.position + offset;

        UIButton btn = marker.GetComponent<UIButton>();
        if (btn == null)
            btn = marker.GetComponentInChildren<UIButton>();
        if (btn != null)
        {
            m_arrowClickDelegate = btn.onClick;
            EventDelegate.Add(m_arrowClickDelegate, OnArrowTargetClicked);
        }

        // The four blockers sit at the half-extents left, right, above and below the center.
        if (arrowData.blockInput && col != null)
        {
            m_colliderLeft.SetActive(true);
            m_colliderLeft.transform.position = this.transform.position + new Vector3(-size.x / 2, 0, 0); ;

            m_colliderRight.SetActive(true);
            m_colliderRight.transform.position = this.transform.position + new Vector3(size.x / 2, 0, 0); ;

            m_colliderTop.SetActive(true);
            m_colliderTop.transform.position = this.transform.position + new Vector3(0, size.y / 2, 0); ;

            m_colliderBottom.SetActive(true);
            m_colliderBottom.transform.position = this.transform.position + new Vector3(0, -size.y / 2, 0); ;

            // Reparenting and the overlay happen only when a button was found, because the
            // button's click is the only thing that undoes them.
            if (m_arrowClickDelegate != null)
            {
                if(m_colliderOverlay)
                {
                    m_colliderOverlay.SetActive(true);
                }
                m_prevParent = marker.transform.parent;
                //save prev parent and change parent temporarily
                marker.transform.SetParent(this.gameObject.transform, true);
                m_target = marker;
            }
        }
        else
        {
            m_colliderLeft.SetActive(false);
            m_colliderRight.SetActive(false);
            m_colliderTop.SetActive(false);
            m_colliderBottom.SetActive(false);
            if(m_colliderOverlay)
            {
                m_colliderOverlay.SetActive(false);
            }

        }

    }
    private void OnArrowTargetClicked()
    {
        //return object to normal state
        if (m_prevParent && m_target)
        {
            m_target.transform.SetParent(m_prevParent);
            // Deactivating and then reactivating the previous parent makes its disable and enable
            // handling run again now that the marker is back.
            m_prevParent.gameObject.SetActive(false);
            m_prevParent.gameObject.SetActive(true);
        }
        // Cleared on every call, including when no reparenting took place.
        m_prevParent = null;
        m_target = null;
        //remove delegate
        if (m_arrowClickDelegate != null) {
            // Removing the handler stops later clicks on the button from repeating the tutorial
            // step.
            EventDelegate.Remove(m_arrowClickDelegate, OnArrowTargetClicked);
            m_arrowClickDelegate = null;
        }
        // The manager is notified on every call, whether or not the marker was reparented.
        WELBEREXTutorialManager.Instance.OnArrowTargetClicked();
    }
    // Use this for initialization
    void Start()
    {
    }
}
