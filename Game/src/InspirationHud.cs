/*
 * Shows the player's inspiration. UpdateInspiration fills the bulb with the total inspiration
 * percent and then lays out coloured blocks. Each block stands for one top inspiration with a
 * value above zero. The blocks split a fixed height equally and are stacked upward from the first
 * block's position. Awake hides every block, and Start passes the tutorial marker to the tutorial
 * manager.
 */
using pellaNo;
using System;
using System.Collections.Generic;
using UnityEngine;

public class InspirationHud : Hud
{
    [SerializeField]
    private UISprite[] inspirationBlockImg;
    [SerializeField]
    private UISprite bulbFilledImg;
    [SerializeField]
    private bool inspirationBlockVisible;
    /// <summary>
    /// Where the tutorial's arrow points at the inspiration bulb.
    /// </summary>
    [SerializeField]
    private TutorialMarker tutorialMarker;
    /// <summary>
    /// The total height in pixels shared among the visible blocks (0x34 is 52).
    /// </summary>
    private int fullBlockSize = 0x34;

    protected override void Awake()
    {
        base.Awake();
        this.HideInspirationBlocks();
    }

    private void HideInspirationBlocks()
    {
        for (int i = 0; i < this.inspirationBlockImg.Length; i++)
        {
            this.inspirationBlockImg[i].cachedGameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Blocks are filled in the order GetTopInspirations returns them, skipping entries whose value
    /// is zero or less.
    /// </summary>
    private void SetInspirations()
    {
        List<Inspiration> topInspirations = WELBEREXGameManager.Instance.Player.GetTopInspirations(true);
        List<Inspiration> list2 = new List<Inspiration>();
        for (int i = 0; i < topInspirations.Count; i++)
        {
            if (topInspirations[i].InspirationValue > 0)
            {
                list2.Add(topInspirations[i]);
            }
        }
        if (this.inspirationBlockVisible)
        {
            int num2 = 0;
            if (list2.Count != 0)
            {
                // Integer division splits the height: 3 inspirations get 52 / 3 = 17 each, a total
                // of 51. With none, the height stays 0 and every block is hidden below.
                num2 = this.fullBlockSize / list2.Count;
            }
            for (int j = 0; j < this.inspirationBlockImg.Length; j++)
            {
                if (j < list2.Count)
                {
                    this.inspirationBlockImg[j].cachedGameObject.SetActive(true);
                    this.inspirationBlockImg[j].height = num2;
                    this.inspirationBlockImg[j].color = list2[j].Colour;
                    // Block j sits j heights above block 0, so with height 17 the y offsets are 0,
                    // 17 and 34.
                    this.inspirationBlockImg[j].cachedTransform.localPosition = new Vector3(0f, this.inspirationBlockImg[0].cachedTransform.localPosition.y + (num2 * j), 0f);
                }
                else
                {
                    // Blocks beyond the inspiration count are hidden, so leftovers from an earlier
                    // layout with more entries do not stay on screen.
                    this.inspirationBlockImg[j].cachedGameObject.SetActive(false);
                }
            }
        }
        else
        {
            // With the visibility flag off, every block is hidden and the bulb alone shows
            // inspiration.
            this.HideInspirationBlocks();
        }
    }

    protected override void Start()
    {
        base.Start();
        WELBEREXTutorialManager.Instance.SetInspirationMarker(this.tutorialMarker);
    }

    /// <summary>
    /// Skips all updates while there is no player, leaving the previous display in place.
    /// </summary>
    public void UpdateInspiration()
    {
        if (WELBEREXGameManager.Instance.Player != null)
        {
            this.bulbFilledImg.fillAmount = WELBEREXGameManager.Instance.Player.GetTotalInspirationPercent();
            this.SetInspirations();
        }
    }
}
