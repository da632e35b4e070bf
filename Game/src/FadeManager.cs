/*
 * Keeps one shared fade state for screen transitions: a singleton records whether a fade-in or
 * fade-out was requested, owns the instantiated transition object, and tweens that object's image
 * alpha through gtTweener. CreateGameObject must run before the fade, show and hide methods, since
 * only HideFade checks transitionObject for null.
 */
using pellaNo;
using pellaNo.UI;
using pellaNo.Manager;
using UnityEngine;

public class FadeManager {
	public enum TransitionType {
		FadeIn,
		FadeOut,
		None
	}

	private static FadeManager _instance;
	private TransitionType transitionType = TransitionType.None;
	public bool doFade = true;

	public bool isSceneTransition;
	public gtTransitionObject transitionObject;

	private FadeManager() { }

	public static FadeManager Instance {
		get {
			// Created on first access, then reused, so these fields act as global state.
			return _instance == null ? (_instance = new FadeManager()) : _instance;
		}
	}

	public void CreateGameObject(gtGameManager.STransitionInfo transitionInfo, Transform transform) {
		// Each call replaces the stored reference with a new instance parented under the given
		// transform.
		transitionObject = Object.Instantiate(transitionInfo.transitionObject);
		transitionObject.transform.SetParent(transform);
	}

	public void Clear() {
		transitionType = TransitionType.None;
	}

	public void StartFadeIn() {
		transitionType = TransitionType.FadeIn;
	}

	public void StartFadeOut() {
		transitionType = TransitionType.FadeOut;
	}

	public bool IsFadingOut() {
		return transitionType == TransitionType.FadeOut;
	}

	//Condition that is used to check if it should do the override fade In
	public bool CanErrorFadeIn() {
		return (transitionObject != null && doFade && isSceneTransition);
	}

	public bool ShouldSkipFade() {
		// With doFade true and no object yet, both ShouldSkipFade and ShouldSetupFade return true.
		return (transitionObject == null || !doFade);
	}

	public bool ShouldSetupFade() {
		return (transitionObject == null && doFade);
	}

	//After the Error Signal is used to get out of a scene it will Override the running Fade with a new Fade in
	public void ErrorFadeIn(gtGameManager.STransitionInfo transitionInfo) {
		transitionObject.image.gameObject.SetActive(true);
		// The running tween is removed first so only this new 0 to 1 alpha tween drives the
		// object.
		gtTweener.RemoveTween(transitionObject);
		// Duration is scaled by 1000, so 0.5 gives 500.
		gtTweener.AddTween(transitionObject, transitionInfo.transitionDuration * 1000f, gtTweener.EProgressStyle.EaseInOut)
				.TweenAlpha(0f, 1f);
	}

	//Normal Fade in functionality
	public void NormalFadeIn(gtGameManager.STransitionInfo transitionInfo, gtTweenObject.TweenCallbackFunction onFadeInComplete) {
		transitionObject.image.gameObject.SetActive(true);
		gtTweener.AddTween(transitionObject, transitionInfo.transitionDuration * 1000f, gtTweener.EProgressStyle.EaseInOut)
				.TweenAlpha(0f, 1f)
				.WithCallback(onFadeInComplete);
	}

	//Normal Fade out functionality
	public void NormalFadeOut(gtGameManager.STransitionInfo transitionInfo, gtTweenObject.TweenCallbackFunction onFadeOutComplete) {
		transitionObject.image.gameObject.SetActive(true);
		// Alpha runs 1 to 0, the reverse of NormalFadeIn.
		gtTweener.AddTween(transitionObject, transitionInfo.transitionDuration * 1000f, gtTweener.EProgressStyle.EaseInOut)
				.TweenAlpha(1f, 0f)
				.WithCallback(onFadeOutComplete);
	}

	public void HideFadeObject() {
		gtTweener.RemoveTween(transitionObject);
		// Stopping the tween before zeroing alpha keeps the tween from overwriting the value.
		transitionObject.image.Alpha = 0;
		transitionObject.image.gameObject.SetActive(false);
	}

	public void ShowFadeObject() {
		gtTweener.RemoveTween(transitionObject);
		transitionObject.image.gameObject.SetActive(true);
		transitionObject.image.Alpha = 1;
	}

	public void HideFade() {
		// Unlike the other methods, this one tolerates a missing transition object.
		if (transitionObject != null)
			transitionObject.image.gameObject.SetActive(false);
	}
}
