/*
 * Plays sounds by keeping one AudioResource per Sound in a dictionary, each wrapping an
 * AudioSource added to a shared listener object. Play registers an entry marked as loading and
 * asks AssetManager for the clip asynchronously; the success callback assigns the clip and starts
 * it through UpdateMusicType, which keeps a single ambient track and a single voice-over track.
 * OnUpdate raises AudioComplete for every loaded, unpaused resource that is not playing;
 * non-looping sounds subscribe to it to remove themselves, and PlayInterrupt subscribes to it to
 * resume the paused ambient track. Master SFX and music levels are static, either 0 or 1, read
 * from PlayerPrefs in OnAwake and applied again to every source when they are toggled.
 */
using System;
using System.Collections.Generic;
using AppProtos;
using pellaNo;
using pellaNo.Objects;
using pellaNo.Serialization;
using UnityEngine;

/// <summary>
/// Pairs one AudioSource component with its Sound and state flags; the event raising and callbacks
/// used by the manager come from gtEventHandler.
/// </summary>
public class AudioResource : gtEventHandler   
{
	private AudioSource _audioSrc;
	/// <summary>
	/// True from Play's load request until the success callback; Play ignores repeat requests while
	/// it is set, and OnUpdate raises no completion for it.
	/// </summary>
	private bool _isLoading = false;
	private bool _destroyAfterPlaying = false;
	private MusicType _mType = MusicType.None;
	public Sound SoundInfo = null;
	/// <summary>
	/// Set by Pause and cleared by Unpause, Stop and a finished load; while it is set, no
	/// AudioComplete is raised, so a paused one-shot is not destroyed.
	/// </summary>
	public bool IsPaused = false;
	
	public AudioSource AudioSrc
	{
		get { return _audioSrc; }
	}
	
	public bool IsLoading
	{
		get { return _isLoading; }
		set { _isLoading = value; }
	}
	
	public bool DestroyAfterPlaying
	{
		get { return _destroyAfterPlaying; }
		set { _destroyAfterPlaying = value; }
	}
	
	public MusicType MType
	{
		get { return _mType; }
	}
	
	/// <summary>
	/// Selects the volume rule in SetVolumeDependingOnMusicType and the exclusivity rule in
	/// UpdateMusicType.
	/// </summary>
	public enum MusicType
	{
		None = 0,
		Ambient = 1,
		VoiceOver = 2,
		Stinger = 3,
		SFX = 4,
		UI = 5
	}

	/// <summary>
	/// Each call adds another AudioSource to listenerObj, so many sources share the one object;
	/// soundInfo may be null, as for the listener placeholder and raw UI clips.
	/// </summary>
	public AudioResource(GameObject listenerObj, Sound soundInfo, MusicType mType, bool loop)
	{		
		_mType = mType;
		SoundInfo = soundInfo;
		_audioSrc = listenerObj.AddComponent<AudioSource>();
		_audioSrc.pitch = 1f;
		_audioSrc.loop = loop;
		_destroyAfterPlaying = true;

		SetVolumeDependingOnMusicType ();
	}

	/// <summary>
	/// Volume is read here at creation and on toggles. Ambient gets half the music level, so 0.5
	/// with music on; every other type, including VoiceOver and Stinger, gets the SFX level.
	/// </summary>
	public void SetVolumeDependingOnMusicType ()
	{
		switch (_mType)
		{
		case MusicType.SFX:
		case MusicType.UI:
			_audioSrc.volume = pellaNo.Manager.AudioManager.MasterSFXVolume;
			break;
		case MusicType.Ambient:
			_audioSrc.volume = pellaNo.Manager.AudioManager.MasterMusicVolume * 0.5f;
			break;
		case MusicType.None:
		default:
			_audioSrc.volume = pellaNo.Manager.AudioManager.MasterSFXVolume;
			break;
		}
	}
}

namespace pellaNo.Manager
{
	/// <summary>
	/// The save record: one flag, written and read in the same order; both directions always report
	/// success.
	/// </summary>
	public class AudioManagerSerialized : IGtSerializable
	{
		public bool soundOn;
		
		public BlErrorCode SerializeOut(gtBuffer buffer)
		{
			buffer.AppendValue(soundOn, true);
			
			return BlErrorCode.kSuccess;
		}
		
		public BlErrorCode SerializeIn(gtBuffer buffer)
		{
			this.soundOn = buffer.ReadBlBool();
			
			return BlErrorCode.kSuccess;
		}
	}

	public class AudioManager : gtStaticComponent<AudioManager>
	{
		public static readonly int kAudioManagerSaveTypeId = gtHelpers.FourCC("ADMG");
		public static readonly int kAudioManagerSaveVersion = 1;
		private const string DEFAULT_SOUND = "SampleSound";
		private const float DEFAULT_UICLIP_MIN_LENGTH = 3.0f;
		public const float DEFAULT_AMBIENT_SOUND = .5f;
		public const string DEFAULT_LEVEL_UP_SOUND = "Player_LevelUp";
		public const string DEFAULT_RANK_UP = "Player_RankUp";
		public const string DEFAULT_NEG_SOCIAL_MEDIA = "Auto_Negative_Social_Media";
		public const string DEFAULT_POS_SOCIAL_MEDIA = "Auto_Positive_Social_Media";
		public const string DEFAULT_NEG_SOCIAL_MEDIA_2 = "Negative_Social_Media_2";
		public const string DEFAULT_POS_SOCIAL_MEDIA_2 = "Positive_Social_Media_2";
		public const string DEFUALT_COMPLETE_QUEST_SOUND = "Player_Completes_Quest";
		public const string DEFAULT_BUY_CURRENCY_SOUND = "Player_Buys_Currency";
		public const string DEFAULT_GENERIC_NEWS = "GenericNews";
		public const string DEFAULT_CELL_RING = "UI_Cell_Ring";
		/// <summary>
		/// Stay 0 until OnAwake reads the preferences; the shown code only ever sets them to 0 or
		/// 1.
		/// </summary>
		private static float _masterMusicVolume = 0;
		private static float _masterSFXVolume = 0;
		/// <summary>
		/// Keyed by Sound, so each sound has one resource and cannot overlap itself.
		/// </summary>
		private Dictionary<Sound, AudioResource> audioSources = new Dictionary<Sound, AudioResource>();
		/// <summary>
		/// Name of the last ambient started, empty until then; looking up the empty name falls back
		/// to the default sound with a warning, so pausing or stopping the "previous" track before
		/// any ambient has played acts on the default sound's entry.
		/// </summary>
		private string _currAmbientPlaying = string.Empty;
		private string _currVOPlaying = string.Empty;
		/// <summary>
		/// Reported by IsSFXOn and IsMusicOn; only the toggle methods change them.
		/// </summary>
		private static bool _sfxOn = true;
		private static bool _musicOn = true;
		private GameObject _audioListener;
		
		public bool IsSFXOn
		{
			 get { return _sfxOn; }	 
			
		}
		
		public bool IsMusicOn
		{
			 get { return _musicOn; }	
		}
		
		public static float MasterSFXVolume
		{
			get { return _masterSFXVolume; }
		}
		
		public static float MasterMusicVolume
		{
			get { return _masterMusicVolume; }
		}

		/// <summary>
		/// Any stored preference other than 1 mutes that channel; a missing key counts as 1.
		/// </summary>
		protected override void OnAwake()
		{
			if(PlayerPrefs.GetInt("music", 1) == 1)
				_masterMusicVolume = 1.0f;
			else
				_masterMusicVolume = 0.0f;
				
			if(PlayerPrefs.GetInt("sfx", 1) == 1)
				_masterSFXVolume = 1.0f;
			else
				_masterSFXVolume = 0.0f;
			
			base.OnAwake();
			
			// Reuses an existing object named AudioListener; otherwise it creates one with a
			// placeholder resource under a Sound with id 0 and an empty clip, kept across scene
			// loads.
			GameObject audioListener = GameObject.Find("AudioListener");
			if(audioListener == null)
			{
				_audioListener = new GameObject("AudioListener");
				AudioListener audioListenerComp = _audioListener.AddComponent<AudioListener>();
				AudioResource audioRes = new AudioResource(_audioListener, null, AudioResource.MusicType.None, false);
				audioRes.AudioSrc.clip = new AudioClip();
				Sound nullSound = new Sound();
				nullSound.id = 0;
				nullSound.name = "_UI_Sounds";
				audioSources.Add(nullSound, audioRes);
				GameObject.DontDestroyOnLoad(_audioListener);
			}	
			else
			{
				_audioListener = audioListener;
			}
		}
		
		protected override void OnUpdate()
		{
			// Copied to a list because AudioComplete callbacks can call Destroy, which removes
			// dictionary entries during the loop.
			List<AudioResource> auldRess = new List<AudioResource>(audioSources.Values);
			for(int i=0; i < auldRess.Count;i++)
			{
				AudioResource audRes = auldRess[i];
				if(audRes != null && audRes.AudioSrc != null)
				{
					// Any loaded resource that is not playing raises AudioComplete every frame. A
					// source still loading has not played yet and a paused one has not ended, so
					// both wait.
					if(!audRes.IsLoading && !audRes.IsPaused && !audRes.AudioSrc.isPlaying)
					{
						audRes.RaiseEvent(EAudioEvent_Type.AudioComplete);
					}
				}
			}
		}
		
		/// <summary>
		/// A linear scan; an unknown id returns the first sound in the list without a warning, and
		/// an empty list throws.
		/// </summary>
		public Sound GetSoundFromId(int id)
		{
			List<Sound> sounds = StaticDataManager.Instance.Sounds.ValuesAsList();
			for(int i = 0; i < sounds.Count; i++)
			{
				if(sounds[i].id == id)
				{
					return sounds[i];
				}	
			}
			return sounds[0];
		}
		
		/// <summary>
		/// A missing name logs a warning and returns the DEFAULT_SOUND entry.
		/// </summary>
		public Sound GetSoundFromName(string name)
		{
			Sound value;
			if(StaticDataManager.Instance.Sounds.TryGetValue(name, out value))
			{
				return value;
			}
			gtLogger.LogWarning("Using default sound because sound name: " + name + " could not be found");
			return StaticDataManager.Instance.Sounds[DEFAULT_SOUND];
		}

		/// <summary>
		/// Plain concatenation; no separator is inserted between the base URL and the path.
		/// </summary>
		private string BuildUrl(string assetPath)
		{					
			return StaticDataManager.Instance.AssetBaseUrl + assetPath;
		}

		/// <summary>
		/// If the sound is already loading or playing, Play returns early and the resume callback
		/// is attached to that existing entry.
		/// </summary>
		public void PlayInterrupt(int soundID, Vector3 position, AudioResource.MusicType mType = AudioResource.MusicType.None)
		{
			Sound sound = pellaNo.Manager.AudioManager.Instance.GetSoundFromId(soundID);
			PausePrev();
			Play(sound, position, mType, false);
			AudioResource audRes;
			// Resuming is tied to the interrupting sound's completion. If it never got registered,
			// or has no asset to load and so never plays, resuming happens immediately.
			if(sound.asset != null && audioSources.TryGetValue(sound, out audRes))
			{
				audRes.AddCallback(EAudioEvent_Type.AudioComplete, UnpausePrev, null, true);
			}
			else
			{
				UnpausePrev();
			}
		}
		
		public void Play(Sound soundInfo)
 		{
			Play(soundInfo, Vector3.zero, AudioResource.MusicType.None, false);
		}
		
		/// <summary>
		/// When an entry exists, it is left alone while loading; if it is playing, only
		/// UpdateMusicType runs, using the stored type, so this call's mType and loop are ignored;
		/// if it is stopped, the stale entry is destroyed and rebuilt. AudioSource.Play on a
		/// playing source restarts it, so replaying a playing SFX starts it over.
		/// </summary>
		public void Play(Sound soundInfo, Vector3 position, AudioResource.MusicType mType = AudioResource.MusicType.None, bool loop = false)
 		{
			if (mType == AudioResource.MusicType.Ambient)
			{
				ClearAllNonPlayingAudio();
			}

			//check if already here
			AudioResource audRes = null;
			if(audioSources.TryGetValue(soundInfo, out audRes))
			{	
				if (audRes.IsLoading) {
					//dont do anything
					return;
				}
				
				if(IsPlaying(soundInfo))
				{
					UpdateMusicType(audRes);
					return;
				}
				else
				{
					Destroy(soundInfo);
				}
			}
			
			AudioResource audioResource = new AudioResource(_audioListener, soundInfo, mType, loop);
			audioResource.IsLoading = true;
			audioResource.DestroyAfterPlaying = true;
			// Registered before the asynchronous load so repeat Play calls see IsLoading. With no
			// asset, or a failed load that no retry follows, the entry is removed again.
			audioSources.Add(soundInfo, audioResource);
			
			if (soundInfo.asset != null) {
				// The resource is passed as user data, which both callbacks read back from
				// ap.Data.
				AssetManager.Instance.LoadAsset(BuildUrl(soundInfo.asset.location),soundInfo.asset.crc, AudioClipLoadedSuccessCallback, AudioClipLoadedFailedCallback, audioResource, false, 0);
			}
			else
			{
				gtLogger.LogWarning("No asset found for Sound [" + soundInfo.name + "]");
				Destroy(soundInfo);
			}
		}
	
		public void Play(AudioClip audioClip, Vector3 position, AudioResource.MusicType mType, bool loop = false)
		{
			CIEDebug.Assert( audioClip != null, "AudioClip is null" );

			// Raw clips are played only for the UI type. Other types return without playing. These
			// sources are not tracked; each is destroyed when its clip ends.
			if (mType != AudioResource.MusicType.UI)
			{
				return;
			}

			// Only a clip shorter than DEFAULT_UICLIP_MIN_LENGTH passes this assertion.
			CIEDebug.Assert( audioClip.length < DEFAULT_UICLIP_MIN_LENGTH, "the audio you are trying to play is longer than " + DEFAULT_UICLIP_MIN_LENGTH + " seconds");

			var audResource = new AudioResource( _audioListener, null, mType, false );
			audResource.AudioSrc.clip = audioClip;
			audResource.AudioSrc.Play();
			// Pitch is 1 here, so the delayed Destroy removes only the AudioSource component once
			// the clip's length has passed.
			UnityEngine.Object.Destroy(audResource.AudioSrc, audioClip.length);
		}
		
		/// <summary>
		/// If the sound was destroyed while its clip loaded, its AudioSource compares as null and
		/// the clip is dropped.
		/// </summary>
		private void AudioClipLoadedSuccessCallback(AssetProcess ap)
		{
			AudioResource audResource = (AudioResource)ap.Data;
			if(audResource != null && audResource.AudioSrc != null)
			{
				AudioClip audioClip = (AudioClip)ap.Asset();
				CIEDebug.Assert( audioClip != null, "AudioClip returned by Asset manager is null" );
				audResource.IsLoading = false;
				// UpdateMusicType below starts the clip, so a pause asked for while it loaded is over.
				audResource.IsPaused = false;
				audResource.AudioSrc.clip = audioClip;
				
				// If a clip is set to loop, it will never raise an "AudioComplete" event to delete itself.
				if(!audResource.AudioSrc.loop && audResource.DestroyAfterPlaying) audResource.AddCallback(EAudioEvent_Type.AudioComplete, AudioDestroy, audResource.SoundInfo, true);
				
				UpdateMusicType(audResource);
			}
		}

		/// <summary>
		/// Ambient switches only when the name differs, stopping the old one first. VoiceOver
		/// always stops the current voice-over, even when it is the same sound, so that sound
		/// restarts. All other types just play.
		/// </summary>
		private void UpdateMusicType(AudioResource audioResrc)
		{
			switch(audioResrc.MType)
			{
				case AudioResource.MusicType.Ambient:
				{
					if(_currAmbientPlaying != audioResrc.SoundInfo.name)
					{
						Stop(GetSoundFromName(_currAmbientPlaying));
						audioResrc.AudioSrc.Play();
						_currAmbientPlaying = audioResrc.SoundInfo.name;
					}
					break;
				}
				case AudioResource.MusicType.VoiceOver:
				{
					Stop(GetSoundFromName(_currVOPlaying));
					audioResrc.AudioSrc.Play();
					_currVOPlaying = audioResrc.SoundInfo.name;
					break;
				}
				default:
				{
					audioResrc.AudioSrc.Play();
					break;
				}
					
			}
		}

		/// <summary>
		/// Removes all sources on the listener except the first component, which is the placeholder
		/// when OnAwake created the object. It removes those that are stopped and those playing a
		/// clip whose name differs from the current ambient name, so the ambient survives only if
		/// its clip name equals its Sound name. Dictionary entries stay behind; later calls find
		/// their source null and remove them.
		/// </summary>
		private void ClearAllNonPlayingAudio()
		{
			var m_source = _audioListener.GetComponents<AudioSource>();
			for (var i = 1; i < m_source.Length; i++)
			{
				// A source whose clip is still loading has none yet; it is kept for its load.
				if (m_source[i].clip == null)
					continue;
				if (!m_source[i].isPlaying)
				{
					m_source[i].Stop();
					m_source[i].enabled = false;
					UnityEngine.Object.Destroy(m_source[i]);
				}
				else
				{
					if (m_source[i].clip.name != _currAmbientPlaying)
					{
						m_source[i].Stop();
						m_source[i].enabled = false;
						UnityEngine.Object.Destroy(m_source[i]);
					}
				}
			}
		}
		
		private void AudioClipLoadedFailedCallback(AssetProcess ap)
		{
			gtLogger.LogWarning("Unable to Load AudioClipLoadedFailedCallback. ap url: " + ap.Url());			
			// A download error's box retries this same load; after any other failure none follows.
			if (AssetManager.Instance.ErrorCode != AssetManager.ErrorCodeType.DOWNLOAD_ERROR)
				Destroy(((AudioResource)ap.Data).SoundInfo);
			AssetErrorHandler.HandleError(ap, AssetManager.Instance.ErrorCode);
		}
		
		/// <summary>
		/// UserData is the Sound passed when the callback was added in the success callback.
		/// </summary>
		public void AudioDestroy(gtEvent pEvent)
		{
			Sound soundInfo = (Sound)pEvent.UserData;
			Destroy(soundInfo);
		}
		
		//real destroy
		public void Destroy(Sound soundInfo)
		{
			AudioResource value = null;
			if(!audioSources.TryGetValue(soundInfo, out value))
			{
				return;
			}
			
			if(value.AudioSrc != null)
			{
				Stop(soundInfo);
				
				value.AudioSrc.Stop();
				value.AudioSrc.enabled = false;
				
				Destroy(value.AudioSrc);
			}
			audioSources.Remove(soundInfo);
		}
		
		/// <summary>
		/// Keys are copied because Destroy removes entries; the placeholder entry is destroyed too.
		/// </summary>
		public void DestroyAll()
		{
			foreach(Sound soundInfo in new List<Sound>(audioSources.Keys))
			{
				Destroy(soundInfo);
			}
			audioSources.Clear();
		}
		
		public bool IsPlaying(Sound soundInfo)
		{
			return IsPlaying(soundInfo, soundInfo.name);
		}
		
		/// <summary>
		/// False when the sound is not registered, its source is gone, or its stored name differs
		/// from clipName.
		/// </summary>
		public bool IsPlaying(Sound soundInfo, string clipName)
		{
			AudioResource aSrce = null;
			if(!audioSources.TryGetValue(soundInfo, out aSrce))
			{
				return false;
			}

			if(aSrce.AudioSrc != null)
			{
				if (aSrce.SoundInfo.name == clipName)
				{
					return aSrce.AudioSrc.isPlaying;
				}	
			}
			return false;
		}
		
		/// <summary>
		/// A registered entry whose source is gone is removed instead of paused.
		/// </summary>
		public void Pause(Sound soundInfo)
		{
			AudioResource value = null;
			if (!audioSources.TryGetValue(soundInfo, out value))
			{
				return;
			}

			if(value.AudioSrc == null)
			{
				Destroy(soundInfo);
				return;
			}
			
			value.AudioSrc.Pause();
			value.IsPaused = true;

		}
		
		/// <summary>
		/// Play resumes a paused source but starts a stopped one from the beginning, so UnpauseAll
		/// also restarts finished entries still registered.
		/// </summary>
		public void Unpause(Sound soundInfo)
		{
			AudioResource value = null;
			if(!audioSources.TryGetValue(soundInfo, out value))
			{
				return;
			}
			
			if(value.AudioSrc == null)
			{
				Destroy(soundInfo);
				return;
			}
			
			value.IsPaused = false;
			value.AudioSrc.Play();
		}
		
		public void PauseAll()
		{
			foreach(Sound i in new List<Sound>(audioSources.Keys))
			{
				Pause(i);
			}
		}
		
		/// <summary>
		/// The gtEvent parameter lets this serve directly as an event callback.
		/// </summary>
		public void UnpauseAll(gtEvent pEvent = null)
		{
			foreach(Sound i in new List<Sound>(audioSources.Keys))
			{
				Unpause(i);
			}
		}
		
		private void PausePrev()
		{
			Pause(GetSoundFromName(_currAmbientPlaying));
		}
		
		private void UnpausePrev(gtEvent pEvent = null)
		{
			// The paused ambient loop goes on from where it was paused.
			Unpause(GetSoundFromName(_currAmbientPlaying));
		}
		
		
		//Stop Regular
		public void Stop(Sound soundInfo, bool stopResume = false)
		{
			AudioResource value = null;
			if(!audioSources.TryGetValue(soundInfo, out value))
			{
				return;
			}

			if(value.AudioSrc == null)
			{
				Destroy(soundInfo);
				return;
			}
			
			value.AudioSrc.Stop();
			value.IsPaused = false;
			if (stopResume)
				value.AudioSrc.Play();

		}
		
		public void StopAll()
		{
			foreach(Sound soundInfo in new List<Sound>(audioSources.Keys))
			{
				Stop(soundInfo);
			}
		}
		
		/// <summary>
		/// Adds to the current pitch with no clamp: 1 plus 0.25 gives 1.25.
		/// </summary>
		public void IncrementPitch(Sound soundInfo, float value)
		{
			AudioResource aSrc = null;
			if(!audioSources.TryGetValue(soundInfo, out aSrc))
			{
				return;
			}
			
			if(aSrc.AudioSrc == null)
			{
				Destroy(soundInfo);
				return;
			}
			
			//additive pitch
			aSrc.AudioSrc.pitch += value;
		}
		
		//SetPitch Regular
		public void SetPitch(Sound soundInfo, float newPitch)
		{
			AudioResource aSrc = null;
			if(!audioSources.TryGetValue(soundInfo, out aSrc))
			{
				return;
			}
			
			if(aSrc.AudioSrc == null)
			{
				Destroy(soundInfo);
				return;
			}
			
			aSrc.AudioSrc.pitch = newPitch;
		}
		
		/// <summary>
		/// When the source is gone, the entry is removed but the stale resource is still returned,
		/// with a null AudioSrc.
		/// </summary>
		public AudioResource GetAudioResource(Sound soundInfo)
		{
			AudioResource value = null;
			if(!audioSources.TryGetValue(soundInfo, out value))
			{
				return null;
			}
			
			if(value.AudioSrc == null)
			{
				Destroy(soundInfo);
			}
			return value;
		}

		private void UpdateVolumeDependingOnMusicType ()
		{
			List<AudioResource> auldRess = new List<AudioResource> (audioSources.Values);
			for (int i = 0; i < auldRess.Count; i++)
			{
				AudioResource audRes = auldRess [i];
				if (audRes != null && audRes.AudioSrc != null)
				{
					audRes.SetVolumeDependingOnMusicType ();
				}
			}

		}

		/// <summary>
		/// These toggles change only the live levels and flags; nothing here writes PlayerPrefs.
		/// </summary>
		public void SFXOff()
		{
			_sfxOn = false;
			_masterSFXVolume = 0f;
			UpdateVolumeDependingOnMusicType ();
		}
		
		public void MusicOff()
		{
			_musicOn = false;
			_masterMusicVolume = 0.0f;
			UpdateVolumeDependingOnMusicType ();
		}

		public void SFXOn()
		{
			_sfxOn = true;
			_masterSFXVolume = 1f;
			UpdateVolumeDependingOnMusicType ();
		}
		
		public void MusicOn()
		{
			_musicOn = true;
			_masterMusicVolume = 1.0f;
			UpdateVolumeDependingOnMusicType ();
		}
		
		
	}
}
