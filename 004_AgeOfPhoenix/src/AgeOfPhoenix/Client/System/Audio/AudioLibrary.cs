/*
 * A ScriptableObject asset listing clips, each with an integer key in byte range, a resource name
 * and a default volume; every playback creates a new AsyncAudioSource GameObject. After
 * deserialization it rebuilds a key-to-index map, reassigning invalid or duplicate keys, and all
 * lookups go through that map. Play chooses one-shot or exclusive looped playback from the asset's
 * play type, and looped playback first stops every source under the library's root object. Sources
 * are named after the clip resource and parented to a lazily created root, which is also how Stop
 * finds them again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.System.Scripts.Extensions;
using Utils.AsyncAudio;
using UnityEngine;
using UnityEngine.Audio;

namespace AgeOfPhoenix.Client.System.Audio
{
    public class AudioLibrary : ScriptableObject, ISerializationCallbackReceiver
    {
        [SerializeField] private AudioMixerGroup _output;
        [SerializeField] private PlayTypeKind _playType;
        [SerializeField] private bool _loadFromCloud;
        [SerializeField] private AudioClipInfo[] _clips;

        private GameObject _root;
        /// <summary>
        /// Maps a clip key to its position in _clips; it is rebuilt after each deserialization.
        /// </summary>
        private readonly Dictionary<int, int> _keyToIndex = new Dictionary<int, int>(20);

        private AudioSource _source;
        private AudioSource _additionalSource;

        private static readonly List<Component> _components = new List<Component>(20);

        void ISerializationCallbackReceiver.OnBeforeSerialize()
        {}

        void ISerializationCallbackReceiver.OnAfterDeserialize()
        {
            // Clearing first means a repeated deserialization does not hit duplicate-key
            // exceptions in Add.
            _keyToIndex.Clear();
            for (int i = 0; i < _clips.Length; ++i)
            {
                //fix for old clips
                if (_clips[i].Key == 0 || _clips[i].Key > byte.MaxValue || _keyToIndex.ContainsKey(_clips[i].Key))
                {
                    // Keys must be in 1..255 and unique. An offending key is replaced by a random
                    // value that the int overload of Random.Range draws from 1 to 254, retried
                    // until no clip and no earlier map entry uses it. For example, if two clips
                    // are both keyed 7, the first maps 7 and the second gets a fresh key such as
                    // 42.
                    int newKey = UnityEngine.Random.Range(1, byte.MaxValue);
                    while (_keyToIndex.ContainsKey(newKey) || Array.Exists(_clips, c => c.Key == newKey))
                        newKey = UnityEngine.Random.Range(1, byte.MaxValue);
                    _clips[i].SetKey((byte)newKey);
                }
                // Add would throw on a duplicate key, and the reassignment above prevents that.
                _keyToIndex.Add(_clips[i].Key, i);
            }
        }
        public GameObject Root { get { return this._root; } set { this._root = value; } }
        public AudioMixerGroup MixerGroup { get { return this._output; } }
        public AudioClipInfo[] Clips { get { return this._clips; } }

        public bool HasClip(int key)
        {
            return _keyToIndex.ContainsKey(key);
        }

        public AudioClip this[int key]
        {
            get
            {
                int index;
                if (!_keyToIndex.TryGetValue(key, out index))
                {
                    Debug.LogError($"[AudioLibrary] - GetClip: there is no key {key} in library {this.name}");
                    return null;
                }
                return _clips[index].Clip;
            }
        }

        private AudioClipInfo GetClipInfo(int key)
        {
            int index;
            if (!_keyToIndex.TryGetValue(key, out index))
            {
                Debug.LogError($"[AudioLibrary] - GetClip: there is no key {key} in library {this.name}");
                return null;
            }
            return _clips[index];
        }

        public void PlayMusicByIndex(int index, float volume)
        {
            // The index is a position in _clips, checked against the map count, which equals the
            // clip count after deserialization. The key whose mapped index matches is then played
            // as an exclusive loop, whatever _playType says.
            if(index < 0 || index >= this._keyToIndex.Count)
                return;

            var key = this._keyToIndex.Where(p => p.Value == index).Select(p => p.Key).FirstOrDefault();
            PlayAsyncLooped(key, volume);
        }

        public AsyncAudioSource Play(int clip, float volume = 1)
        {
            return PlayInternal(clip, volume);
        }

        private AsyncAudioSource PlayInternal(int clip, float volume)
        {
            // This is a library-wide setting, so the same key can play differently in different
            // libraries; an undefined enum value throws.
            switch(this._playType)
            {
                case PlayTypeKind.OneShot:
                    return this.PlayAsyncOneShot(clip, volume);
                case PlayTypeKind.LoopedExtrusive:
                    return this.PlayAsyncLooped(clip, volume);
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        public AsyncAudioSource PlayOneShot(int key, float volume)
        {
            return PlayAsyncOneShot(key, volume);
        }

        public AsyncAudioSource PlayLooped(int key, float volume)
        {
            return PlayAsyncLooped(key, volume);
        }

        public void Stop(int key, bool useFade = false)
        {
            // Stop finds the first child of Root named after the clip resource, so each call stops
            // only one of several sources with the same name.
            string name = GetClipInfo(key).ClipName;
            if (string.IsNullOrEmpty(name))
                return;
            var source = Root != null ? Root.transform.FindChild(name) : null;
            if (source != null)
                source.GetComponent<AsyncAudioSource>().Stop(useFade);
        }

        private AsyncAudioSource GetNewSourceForClip(string clipName)
        {
            var go = new GameObject(clipName, typeof(AsyncAudioSource))
                {
                    transform = {parent = _root.transform}
                };
            return go.GetComponent<AsyncAudioSource>();
        }

        private AudioSource GetLibraryFreeSource()
        {
            var main = _source;
            main.gameObject.GetComponents(typeof(AudioSource), _components);
            foreach (var item in _components)
            {
                var source = ((AudioSource) item);
                if (source == main)
                    continue;
                if (source.clip == null || !source.isPlaying)
                {
                    return source;
                }
            }

            return main.Dublicate();
        }

        private AudioSource FindLibrarySourceOfClip(int clipKey)
        {
            var main = _source;
            main.gameObject.GetComponents(typeof(AudioSource), _components);
            var clip = this[clipKey];
            foreach (var item in _components)
            {
                var source = ((AudioSource) item);
                if (source.clip == clip)
                {
                    return source;
                }
            }

            return null;
        }

        /// <summary>
        /// Stops every AsyncAudioSource under Root, inactive ones included, so only the new loop
        /// remains playing in this library.
        /// </summary>
        private AsyncAudioSource PlayAsyncLooped(int key, float volume)
        {
            if (Root != null)
            {
                foreach (var source in Root.GetComponentsInChildren<AsyncAudioSource>(true))
                {
                    source.Stop(false);
                }
            }
            var clipInfo = GetClipInfo(key);
            string clipName = clipInfo.ClipName;
            // A volume of exactly 1 means "use the default": Play(key) with DefaultVolume 0.4
            // plays at 0.4, while an explicit 0.99 stays 0.99.
            if (volume == 1)
                volume = GetClipInfo(key).DefaultVolume;

            // An entry without a resource name plays nothing and returns null, after the earlier
            // sources have already been stopped.
            if (string.IsNullOrEmpty(clipName))
                return null;

            var a_source = GetNewSource(clipName);
            var clip = Game.ResourceProvider.GetClip(clipName);
            // The looped settings differ from the one-shot settings only in the three boolean
            // flags.
            a_source.Settings = new AsuncAudioSettings((volume), true, true, true, 1);
            a_source.AudioClip = clip;
            return a_source;
        }

        private AsyncAudioSource PlayAsyncOneShot(int key, float volume)
        {
            // Existing sources are not stopped here, so one-shots overlap freely.
            var clipInfo = GetClipInfo(key);
            string clipName = clipInfo.ClipName;
            
            if (volume == 1)
                volume = clipInfo.DefaultVolume;
                
            if (string.IsNullOrEmpty(clipName))
                return null;

            var a_source = GetNewSource(clipName);
            var clip = Game.ResourceProvider.GetClip(clipName);
            
            a_source.Settings = new AsuncAudioSettings((volume), false, false, false, 1);
            a_source.AudioClip = clip;

            return a_source;
        }

        public AsyncAudioSource GetNewSource(string clipName)
        {
            // Root is created on first use, named after the asset and parented under the game's
            // audio manager object. It is not serialized with the asset.
            if (this.Root == null)
            {
                this.Root = new GameObject(name);
                this.Root.transform.parent = Game.Audio.transform;
            }

            var go = new GameObject(clipName, typeof (AsyncAudioSource));
            var source = go.GetComponent<AsyncAudioSource>();

            go.transform.SetParent(Root.transform);
            // The output group is resolved by name through the manager's group list, so the
            // manager must hold a group with the same name as _output.
            source.AudioSource.outputAudioMixerGroup = Game.Audio.GetMixerGroup(this.MixerGroup.name);
            source.AudioSource.playOnAwake = false;


            return source;
        }



        [Serializable]
        public class AudioClipInfo
        {
            [SerializeField] private string _name;
            [SerializeField] private int _key;
            [SerializeField] private AudioClip _clip;
            [SerializeField] private string _clipName;
            [SerializeField] private float _defaultVolume = 1;

            public string Name { get { return this._name; } }
            public int Key { get { return this._key; } }
            public AudioClip Clip { get { return this._clip; } }
            public string ClipName { get { return this._clipName; }}

            public void SetKey(byte newKey)
            {
                this._key = newKey;
            }

            public float DefaultVolume => _defaultVolume;
        }

        internal enum PlayTypeKind
        {
            /// <summary>
            /// OneShot plays overlapping sources; LoopedExtrusive loops and first stops the
            /// library's other sources.
            /// </summary>
            OneShot = 0, LoopedExtrusive = 1

        }
    }
}
