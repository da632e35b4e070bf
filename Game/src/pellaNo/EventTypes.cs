/*
 * Event type enums, each starting from its own base: tween 100, timer 200, serialization 300,
 * touch 400, sprite 500, audio 600, localization 700, with object events at 0. None of their
 * number ranges overlap, so callbacks keyed by Enum can tell them apart even by value.
 */
namespace pellaNo
{
	public enum EAudioEvent_Type {
		AudioComplete = 600
	}

	public enum ELocalizationEvent_Type {
		LanguageChanged = 700
	}

	public enum EObjectEvent_Type {
		LoadComplete = 0,
		Destroyed,
		Deleted,
		NoParent
	}

	public enum ESerializationEvent_Type {
		VersionConflict = 300,
		DataDestroyed
	}

	public enum ESpriteEvent_Type {
		TouchDown = 500,
		TouchUp,
		TouchMove,
		TouchMoveOff,
		TouchOver,
		TouchOff
	}

	public enum ETimerEvent_Type {
		Default = 200,
		Persistent
	}

	public enum ETouchEvent_Type {
		Down = 400,
		Up,
		Off,
		Move,
		Pinch,
		Click,
		SwipeLeft,
		SwipeRight,
		SwipeUp,
		SwipeDown
	}

	public enum ETweenEvent_Type {
		Progress = 100,
		Complete,
		EarlyTermination
	}
}
