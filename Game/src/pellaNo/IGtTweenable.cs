/*
 * Contract for anything a tween can drive. It exposes the GameObject and the alpha, colour, local
 * position, scale and size a tween sets, hooks for fade and child-alpha progress, and listeners
 * for destruction.
 */
using UnityEngine;
using pellaNo;

namespace pellaNo {
public interface IGtTweenable {
	GameObject gameObject { get; }

	float Alpha { get; set; }
	Color Colour { get; set; }
	Vector3 LocalPosition { get; set; }
	Vector3 LocalScale { get; set; }
	Vector2 Dimensions { get; set; }

	void OnFadeTween(float fadeAmount);
	void OnChildAlphaTween(float alpha, float progress);

	void RemoveDestroyListener(object listener, gtEventHandler.CallbackFunction callback);
	void AddDestroyListener(object listener, gtEventHandler.CallbackFunction callback);
}
}
