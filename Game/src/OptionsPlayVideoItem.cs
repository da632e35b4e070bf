/*
 * Fills a list entry with a video name label and adds the given click handler to its play button.
 */
using UnityEngine;

public class OptionsPlayVideoItem : MonoBehaviour
{
    public UIButton btnPlayVideo;
    public UILabel lblVideoName;
    public UIDragScrollView dragScrollview;

    public void Initialize(string argVideoName, EventDelegate argClickCallback)
    {
        lblVideoName.text = argVideoName;

        btnPlayVideo.onClick.Add(argClickCallback);
    }
}
