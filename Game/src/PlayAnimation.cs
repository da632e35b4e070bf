/*
 * Queues looping named animations on track 0 of a SkeletonAnimation on the same GameObject, which
 * Start caches, so Animate must run after Start.
 */
using UnityEngine;

public class PlayAnimation : MonoBehaviour {

    private SkeletonAnimation skeletonAnimation;
    public string animationName;
    void Start () 
    {
        skeletonAnimation=GetComponent<SkeletonAnimation>();
    }
 
    // Update is called once per frame
    void Update () {
        
    }
 
    public void Animate(string AnimationName)
    {
        skeletonAnimation.state.AddAnimation(0, AnimationName, true, 0);
    }
}
