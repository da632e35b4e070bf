/*
 * Contract for a component that owns an event handler, is updated and destroyed, and is told
 * before and after a scene change.
 */
using UnityEngine;

using pellaNo.GameSystems;

namespace pellaNo.Objects {
  public interface IGtComponent {
	  gtEventHandler EventHandler { get; }
	  void Update();
	  void DestroyComponent();
	  void OnPreSceneChange(string sceneName);
	  void OnSceneChange();
  }
}
