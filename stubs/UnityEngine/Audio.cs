// Stand-in for the Unity engine: audio. There is no sound device: a clip that is played ends at once.
namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		public float length { get; set; }
	}

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public bool loop { get; set; }

		/// <summary>False: nothing is heard, a clip ends as it starts.</summary>
		public bool isPlaying
		{
			get { return false; }
		}

		public void Play() { }
		public void Stop() { }
		public void Pause() { }
	}

	public sealed class AudioListener : Behaviour
	{
	}
}
