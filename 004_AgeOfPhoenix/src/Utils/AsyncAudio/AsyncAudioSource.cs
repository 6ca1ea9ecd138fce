/*
 * Plays an AsyncAudioClip through the AudioSource on the same object, then destroys the game
 * object. Assigning AudioClip drops the old clip (ending its load and unload subscriptions and
 * calling Release) and subscribes to the new one. OnEnable and OnDisable retain and release the
 * current clip. Once the clip is ready, its Unity clip goes onto the AudioSource and plays, with
 * or without a fade in, and a timer destroys the object after the clip length unless Settings.Loop
 * is set. Stop either fades out or halts at once, and both ways destroy the object.
 */
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine;

namespace Utils.AsyncAudio
{
	[RequireComponent(typeof(AudioSource))]
	public class AsyncAudioSource : MonoBehaviour
	{
		public AsyncAudioClip AudioClip
		{
			get { return _audioClip; }
			set
			{
				SetAudioClip(value);
			}
		}

		public AudioSource AudioSource
		{
			get { return _audioSource; }
			set { _audioSource = value; }
		}

		public AsuncAudioSettings Settings
		{
			get { return _settings; }
			set { _settings = value; }
		}

		[SerializeField]
		private AudioSource              _audioSource;
		[SerializeField]
		private VolumetricAudioSettings  volumetricSettings;
		
		private AsyncAudioClip           _audioClip;
		private bool                     _enabled;
		private bool                     _isApplicationQuited;
		private LifetimeDefinition       _loadDefinition;
		private LifetimeDefinition       _unloadDefinition;
		private AsuncAudioSettings       _settings;
		
		/// <summary>
		/// Writes to both the AudioSource and Settings, because Play and Update3DSound read volume
		/// back from Settings and would overwrite a value set only on the source.
		/// </summary>
		public AsyncAudioSource SetVolume(float volume)
		{
			AudioSource.volume = volume;
			Settings.Volume = volume;
			return this;
		}

		public AsyncAudioSource SetPitch(float value)
		{
			AudioSource.pitch = value;
			Settings.Pitch = value;
			return this;
		}

		public AsyncAudioSource SetLoop(bool loop)
		{
			AudioSource.loop = loop;
			Settings.Loop = loop;
			return this;
		}

		public AsyncAudioSource Set3DSettings(VolumetricAudioSettings settings)
		{
			volumetricSettings = settings;

			return this;
		}
		
		public void Update3DSound()
		{
			if(volumetricSettings == null)
				return;

			// Scales the base volume from Settings rather than the current source volume, so
			// repeated calls don't compound: a Volume of 0.8 with a value of 0.5 gives 0.4 every
			// time.
			AudioSource.volume = Settings.Volume * volumetricSettings.Value;
		}

		private void Awake()
		{
			_isApplicationQuited = false;
			if (_audioSource == null)
			{
				_audioSource = GetComponent<AudioSource>();
			}
		}

		private void OnEnable()
		{
			_enabled = true;
			Retain();
		}

		private void OnDisable()
		{
			_enabled = false;
			Release();
		}

		private void OnApplicationQuit()
		{
			_isApplicationQuited = true;
		}

		private void OnDestroy()
		{
			// When the application is not quitting, clearing the clip ends its subscriptions and
			// releases it.
			if (!_isApplicationQuited)
			{
				SetAudioClip((AsyncAudioClip) null);
			}
		}

		private void Release()
		{
			if (_audioClip != null)
			{
				_audioClip.Release(this);
			}
		}

		private void Retain()
		{
			// A clip assigned while disabled stays subscribed for unload but is neither retained
			// nor played until OnEnable calls this again.
			if (_enabled && _audioClip != null)
			{
				_audioClip.Retain(this);
				if (_audioClip.IsReady)
				{
					SetAudio(_audioClip);
				}
				else
				{
					// Ends any earlier load subscription first, so only one load callback is
					// pending.
					TerminateLoadDefinition();
					_audioClip.SubscribeOnLoaded(DefineLoadDefiniton(), AudioClipOnLoaded);
				}
			}
		}

		private void AudioClipOnLoaded(AsyncAudioClip clip)
		{
			// Rechecked because the component may have been disabled between subscribing and the
			// load finishing.
			if (_enabled)
			{
				SetAudio(clip);
			}
		}

		private void AudioClipOnUnloaded(AsyncAudioClip asyncAudio)
		{
			SetAudioClip((AsyncAudioClip) null);
		}

		private void SetAudio(AsyncAudioClip clip)
		{
			if (clip != null)
			{
				SetAudioClip(clip.Clip);
			}
			else
			{
				SetAudioClip((AudioClip) null);
			}
		}

		private void SetAudioClip(AsyncAudioClip audioClip)
		{
			// Assigning the same clip again does nothing, so a clip is not retained twice.
			if (!ReferenceEquals(_audioClip, audioClip))
			{
				if (_audioClip != null)
				{
					TerminateLoadDefinition();
					TerminateUnloadDefinition();
					Release();
					_audioClip = null;
				}

				if (audioClip != null)
				{
					_audioClip = audioClip;
					_audioClip.SubscribeOnUnloaded(DefineUnloadDefinition(), AudioClipOnUnloaded);
					Retain();
				}
				else
				{
					// The AudioClip overload ignores null, so clearing leaves the AudioSource's
					// current clip in place.
					SetAudioClip((AudioClip) null);
				}
			}
		}

		private void SetAudioClip(AudioClip clip)
		{
			if (clip != null && _audioSource != null)
			{
				_audioSource.clip = clip;
				if (_settings.UseFadeIn)
				{
					FadeIn();
				}
				else
				{
					Play();
				}
			}
		}

		private Lifetime DefineLoadDefiniton()
		{
			// Created lazily under the eternal lifetime and reused until terminated; terminating
			// it ends every subscription made with its Lifetime.
			return (_loadDefinition ?? (_loadDefinition = Lifetimes.Define(EternalLifetime.Instance))).Lifetime;
		}

		private void TerminateLoadDefinition()
		{
			if (_loadDefinition != null)
			{
				var loadDefinition = _loadDefinition;
				// The field is cleared before Terminate, so anything asking for a definition
				// afterwards gets a new one rather than the terminated one.
				_loadDefinition = null;
				loadDefinition.Terminate();
			}
		}

		private Lifetime DefineUnloadDefinition()
		{
			return (_unloadDefinition ?? (_unloadDefinition = Lifetimes.Define(EternalLifetime.Instance))).Lifetime;
		}

		private void TerminateUnloadDefinition()
		{
			if (_unloadDefinition != null)
			{
				var unloadDefinition = _unloadDefinition;
				_unloadDefinition = null;
				unloadDefinition.Terminate();
			}
		}

		private void ApplySettings()
		{
			_audioSource.loop = _settings.Loop;
			_audioSource.volume = _settings.Volume;
		}

		private void Play()
		{
			_audioSource.loop = _settings.Loop;
			_audioSource.volume = _settings.Volume;
			_audioSource.Play();
			// Schedules destruction after the clip length, for example 3.2 seconds for a
			// 3.2-second clip.
			Invoke(nameof(DestroyByTimer), _audioSource.clip.length);
		}

		private void DestroyByTimer()
		{
			// Looping sounds are not destroyed by the timer and are left for Stop to end.
			if (Settings.Loop)
				return;
			Destroy(gameObject);
		}

		private void FadeIn()
		{
			_audioSource.loop = _settings.Loop;
			_audioSource.volume = 0f;
			_audioSource.Play();
			StartCoroutine(FadeInAsync());
			Invoke(nameof(DestroyByTimer), _audioSource.clip.length);
		}

		private void FadeOut()
		{
			StartCoroutine(FadeOutAsync());
		}

		public void Stop(bool useFade = false)
		{
			// Fades out if Settings or the argument asks for it; either way the game object is
			// destroyed, at once or when the fade ends.
			if (_settings.UseFadeOut || useFade)
			{
				FadeOut();
			}
			else
			{
				_audioSource.Stop();
				_audioSource.loop = false;
				_audioSource.clip = null;
				Destroy(gameObject);
			}
		}

		private System.Collections.IEnumerator FadeInAsync()
		{
			float volume = _settings.Volume;
			// Raises volume by a 25th of the target each frame and snaps once within 0.1: a target
			// of 1.0 climbs 0.04 per frame to 0.92 after 23 frames, then jumps to 1.0. A target of
			// 0.1 or less snaps at once.
			float speed = volume / 25f;

			while(_audioSource.volume < volume - 0.1)
			{
				_audioSource.volume += speed;
				yield return null;
			}

			_audioSource.volume = volume;
		}

		private System.Collections.IEnumerator FadeOutAsync()
		{
			// The step is a 25th of the starting volume, so a fade from 0.5 drops 0.02 per frame
			// until the volume is 0.1 or less, about 20 frames.
			float speed = _audioSource.volume / 25f;

			while(_audioSource.volume > 0.1)
			{
				_audioSource.volume -= speed;
				yield return null;
			}

			_audioSource.volume = 0f;
			_audioSource.Stop();
			_audioSource.loop = false;
			_audioSource.clip = null;
			Destroy(gameObject);
		}
	}
}
