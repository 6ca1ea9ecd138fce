/*
 * Drives the music and sound mixers from the game settings and chooses which themed music to play.
 * On Start it records each mixer's starting "Volume" level, then pushes the stored on/off flags
 * and volumes into the mixers, and pushes them again whenever settings change. Named clips are
 * played by searching six AudioLibrary assets loaded from Resources for an entry whose name equals
 * the AudioId text. The current music theme is remembered, so asking for the same theme again does
 * not restart it.
 */
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Scripts.Extensions;
using MelteLio.StrategyX.Client.Api.Lifetimes;
using UnityEngine;
using UnityEngine.Audio;
using Utils;
using Utils.AsyncAudio;

namespace AgeOfPhoenix.Client.System.Audio
{
    public class AudioManager : MonoBehaviour
    {
        [SerializeField] private AudioSettings _settings;
        [SerializeField] private AudioMixer _music;
        [SerializeField] private AudioMixer _sound;
        [SerializeField] private AudioMixerGroup[] _groupLibrary;

        /// <summary>
        /// Mixer levels read at Start, used as the "on" and full-volume level.
        /// </summary>
        private float _initialMusic;
        private float _initialSound;

        private List<AudioLibrary> _allLibs;

        private AudioSubscriptions _audioSubcriptions;

        private AudioId _currentMusicTheme;
        public AudioId CurrentMusicTheme
        {
            get => _currentMusicTheme;
            set => _currentMusicTheme = value;
        }

        public bool IsSoundOn
        {
            get { return Game.Settings.IsSoundOn; }
            set
            {
                Game.Settings.IsSoundOn = value;
                // Off writes -80, the mixer's minimum in dB. On restores the level captured at
                // Start, not the current volume setting, which is why UpdateMute sets the volumes
                // afterwards.
                _sound.SetFloat("Volume", value ? _initialSound : -80f);
                float volume;
                _sound.GetFloat("Volume", out volume);
            }
        }
        
        public bool IsMusicOn
        {
            get { return Game.Settings.IsMusicOn; }
            set
            {
                _music.SetFloat("Volume", value ? _initialMusic : -80f);
                Game.Settings.IsMusicOn = value;
                float volume;
                _music.GetFloat("Volume", out volume);
            }
        }

        public float MusicVolume
        {
            get { return Game.Settings.MusicVolume; }
            set
            {
                // When music is off the setter returns without touching the mixer, leaving it at
                // -80. It never writes Game.Settings, whose value the getter reads.
                if (!IsMusicOn)
                    return;
                // Math2.Remap is given 1 paired with the captured level and 0 paired with -50.
                _music.SetFloat("Volume", Math2.Remap(value, 1, 0, _initialMusic, -50f));
            }
        }
        
        public float SoundVolume
        {
            get { return Game.Settings.SoundsVolume; }
            set
            {
                if (!IsSoundOn)
                    return;

                _sound.SetFloat("Volume", Math2.Remap(value, 1, 0, _initialSound, -50f));
            }
        }
        
        private void Start()
        {
            Game.Settings.ListenSettingsChange(EternalLifetime.Instance, OnSettingsChanged);
            // These reads must come before UpdateMute, because the setters use these fields and a
            // capture taken after muting would record -80 as the "on" level.
            _music.GetFloat("Volume", out _initialMusic);
            _sound.GetFloat("Volume", out _initialSound);

            _audioSubcriptions = new AudioSubscriptions(EternalLifetime.Instance);

            UpdateMute();
            FillLibsArray();
        }

        private float _lastMusicVolume;
        private float _lastSoundVolume;
        
        private void OnFocusWebGL()
        {
            MusicVolume = _lastMusicVolume;
            SoundVolume = _lastSoundVolume;
        }

        private void OnBlurWebGL()
        {
            // The getters return the stored settings, not mixer levels, so the saved values
            // survive and OnFocusWebGL reapplies them; the stored settings themselves are not
            // changed.
            _lastMusicVolume = MusicVolume;
            _lastSoundVolume = SoundVolume;

            MusicVolume = 0;
            SoundVolume = 0;
        }

        private void OnSettingsChanged()
        {
            UpdateMute();
        }

        private void UpdateMute()
        {
            // Each property is assigned its own value to run its setter. On/off goes first because
            // the volume setters skip a muted mixer.
            Game.Settings.AudioMute = Game.Settings.AudioMute;
            IsMusicOn = IsMusicOn;
            IsSoundOn = IsSoundOn;
            MusicVolume = MusicVolume;
            SoundVolume = SoundVolume;
        }

        public AudioMixerGroup GetMixerGroup(string name)
        {
            // Returns null when no group has that name.
            return _groupLibrary.ToList().Find(i => i.name == name);
        }

        public void StopMusic()
        {

        }

        public AudioSource GetMainSourceForLibrary(AudioLibrary audioLibrary, AudioMixerGroup output)
        {
            var go = new GameObject(audioLibrary.name, typeof(AudioSource));
            go.transform.parent = this.transform;
            var source = go.GetComponent<AudioSource>();
            source.outputAudioMixerGroup = GetMixerGroup(output.name);
            source.playOnAwake = false;
            return source;
        }

        public AsyncAudioSource GetNewSourceForLibrary(AudioLibrary audioLibrary, string clipName)
        {
            // Mirrors AudioLibrary.GetNewSource, but parents the library root directly under this
            // object.
            if (audioLibrary.Root == null)
            {
                audioLibrary.Root = new GameObject(audioLibrary.name);
                audioLibrary.Root.transform.parent = this.transform;
            }

            var go = new GameObject(clipName, typeof(AsyncAudioSource));
            var source = go.GetComponent<AsyncAudioSource>();

            go.transform.SetParent(audioLibrary.Root.transform);
            source.AudioSource.outputAudioMixerGroup = GetMixerGroup(audioLibrary.MixerGroup.name);
            source.AudioSource.playOnAwake = false;
            
            return source;
        }

        public GameObject GetRootForLibrary(AudioLibrary audioLibrary)
        {
            return new GameObject(audioLibrary.name)
                {
                    transform = { parent = this.transform }
                };
        }
        
        public void PlayCityTheme()
        {
            Play(AudioId.CityTheme);
        }

        public void PlayWorldTheme()
        {
            if (Game.State.MapManager.Context.MapWarManager.IsInWarState())
            {
                Play(AudioId.WarTheme);
            }
            else
            {
                Play(AudioId.WorldTheme);    
            }
        }

        public void DorneRoTheme()
        {
            Play(AudioId.WarTheme);
        }

        public AsyncAudioSource Play(AudioId clipId)
        {
            AudioLibrary.AudioClipInfo clipInfo;
            AudioLibrary lib;
            if (!TryToFindClip(clipId, out lib, out clipInfo))
                return null;

            AsyncAudioSource source = null;
            // Asking for the current theme again returns null without playing; for example, two
            // PlayCityTheme calls start the music once. Non-theme ids never become current, so
            // they always play.
            if(clipId != CurrentMusicTheme)
                source = lib.Play(clipInfo.Key);
                
            SetCurrentTheme(clipId);

            return source;
        }

        private void FillLibsArray()
        {
            var _path = "AudioLibraries/";
            _allLibs = new List<AudioLibrary>();
            // Load order matters, because TryToFindClip keeps the last match across these
            // libraries.
            _allLibs.Add(Resources.Load<AudioLibrary>(_path + "Ambient"));
            _allLibs.Add(Resources.Load<AudioLibrary>(_path + "Build-starts"));
            _allLibs.Add(Resources.Load<AudioLibrary>(_path + "Kingdom"));
            _allLibs.Add(Resources.Load<AudioLibrary>(_path + "Notifications"));
            _allLibs.Add(Resources.Load<AudioLibrary>(_path + "Spinner"));
            _allLibs.Add(Resources.Load<AudioLibrary>(_path + "UI_Sounds"));
        }

        private bool TryToFindClip(AudioId clipId, out AudioLibrary resultLib, out AudioLibrary.AudioClipInfo resultClip)
        {
            var searchedClip = false;
            // The outputs start as the first library's first clip and stay that way when nothing
            // matches, so callers must check the return value.
            resultLib = _allLibs[0];
            resultClip = resultLib.Clips[0];
            foreach (var lib in _allLibs)
            {
                foreach (var clip in lib.Clips)
                {
                    // There is no break, so a later entry with the same name overwrites an earlier
                    // one.
                    if (clipId.ToString() != clip.Name)
                        continue;

                    resultLib = lib;
                    resultClip = clip;
                    searchedClip = true;
                }
            }
            return searchedClip;
        }

        private void SetCurrentTheme(AudioId clipId)
        {
            if (CurrentMusicTheme != clipId && clipId.IsMusicTheme())
            {
                CurrentMusicTheme = clipId;
            }
        }
    }
}
