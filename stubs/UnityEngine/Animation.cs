// Stand-in for the Unity engine: Animator and Animation. There are no clips: an Animator state that is played is at its end
// at once; an Animation's clip plays for the frame it was started in (the engine's animation update of that frame ends it).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum WrapMode
	{
		Default = 0,
		Loop = 2
	}

	/// <summary>An animation clip.</summary>
	public sealed class AnimationClip : Object
	{
		public float frameRate { get; set; } = 30f;
		public bool legacy { get; set; } = true;
		public WrapMode wrapMode { get; set; }
		public float length { get; set; }

		/// <summary>Poses the object at time; there are no curves to sample.</summary>
		public void SampleAnimation(GameObject go, float time) { }
	}

	/// <summary>State of one clip in an Animation.</summary>
	public sealed class AnimationState
	{
		public float speed { get; set; } = 1f;
		public float normalizedTime { get; set; }
		public float time { get; set; }
		public float length { get; set; }
	}

	/// <summary>Legacy animation player.</summary>
	public sealed class Animation : Behaviour, IEnumerable
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		int playedFrame = -1;

		public AnimationClip clip { get; set; }
		public bool playAutomatically { get; set; } = true;

		/// <summary>True in the frame a clip was played: without curves it ends at that frame's animation update.</summary>
		public bool isPlaying
		{
			get { return playedFrame == Time.frameCount; }
		}

		/// <summary>The state of the named clip.</summary>
		public AnimationState this[string name]
		{
			get
			{
				AnimationState s;
				if (!states.TryGetValue(name, out s))
					states[name] = s = new AnimationState();
				return s;
			}
		}

		/// <summary>The states of the clips asked for so far.</summary>
		public IEnumerator GetEnumerator()
		{
			return new List<AnimationState>(states.Values).GetEnumerator();
		}

		public bool Play()
		{
			return Started(clip != null);
		}

		public bool Play(string animation)
		{
			return Started(states.ContainsKey(animation) || (clip != null && clip.name == animation));
		}

		bool Started(bool played)
		{
			if (played)
				playedFrame = Time.frameCount;
			return played;
		}
	}

	/// <summary>State of an Animator layer.</summary>
	public struct AnimatorStateInfo
	{
		internal string stateName;
		internal int stateHash;

		public int fullPathHash
		{
			get { return stateHash; }
		}

		/// <summary>At the end: there are no clips.</summary>
		public float normalizedTime
		{
			get { return 1f; }
		}

		public bool IsName(string name)
		{
			return name == stateName || name == "Base Layer." + stateName;
		}

		public bool IsTag(string tag)
		{
			return false;
		}
	}

	/// <summary>A clip playing in an Animator layer.</summary>
	public struct AnimatorClipInfo
	{
		public AnimationClip clip { get; internal set; }
	}

	/// <summary>State machine player: keeps parameters and the state last played.</summary>
	public sealed class Animator : Behaviour
	{
		readonly Dictionary<int, object> parameters = new Dictionary<int, object>();
		string state = string.Empty;
		int stateHash = StringToHash("Base Layer.");

		public float speed { get; set; } = 1f;

		public int layerCount
		{
			get { return 1; }
		}

		/// <summary>Hash of a state or parameter name.</summary>
		public static int StringToHash(string name)
		{
			unchecked
			{
				int hash = (int)2166136261;
				foreach (char c in name)
					hash = (hash ^ c) * 16777619;
				return hash;
			}
		}

		public void SetTrigger(string name) { parameters[StringToHash(name)] = true; }
		public void SetTrigger(int id) { parameters[id] = true; }
		public void SetInteger(string name, int value) { parameters[StringToHash(name)] = value; }
		public void SetInteger(int id, int value) { parameters[id] = value; }
		public void SetBool(string name, bool value) { parameters[StringToHash(name)] = value; }

		public void Play(string stateName)
		{
			Play(stateName, 0, 0f);
		}

		public void Play(string stateName, int layer, float normalizedTime)
		{
			state = stateName;
			stateHash = StringToHash("Base Layer." + stateName);
		}

		/// <summary>Plays the state with this full path hash (as fullPathHash gives it).</summary>
		public void Play(int stateNameHash, int layer, float normalizedTime)
		{
			if (stateNameHash != stateHash)
			{
				state = string.Empty;
				stateHash = stateNameHash;
			}
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			return new AnimatorStateInfo { stateName = state, stateHash = stateHash };
		}

		public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex)
		{
			return new AnimatorClipInfo[0];
		}
	}
}
