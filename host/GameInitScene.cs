// Part of the start program (see Program.cs): scene 0, GameInit. It holds GameInit and the objects that live for the
// whole run (_static): Game with its StateManager, ConnectionManager and AudioManager.
using System;
using System.Linq;
using AgeOfPhoenix.Client.Assets.System.Core;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.State;
using AgeOfPhoenix.Client.System.Audio;
using AgeOfPhoenix.Client.System.Core.Extensions;
using AgeOfPhoenix.Client.System.Scripts;
using AgeOfPhoenix.Client.System.Scripts.RPC;
using AssetRefUtil;
using BundleManifests;
using BundleManifests.Serializations;
using UnityEngine;
using UnityEngine.Audio;

namespace Host
{
    /// <summary>
    /// Builds scene 0 and the assets its objects load.
    /// </summary>
    public static class GameInitScene
    {
        public static void Build()
        {
            // Game comes first: the managers below it use what its Awake sets up.
            var staticRoot = new GameObject("_static");
            staticRoot.AddComponent<Game>();
            var stateManager = Serialized.Child<StateManager>("StateManager", staticRoot);
            var swapSceneScreenRef = new AssetRef();
            Serialized.Set(swapSceneScreenRef, "_path", RegisterSwapSceneScreen());
            Serialized.Set(stateManager, "_swapSceneScreenRef", swapSceneScreenRef);

            var connectionManager = Serialized.Child<ConnectionManager>("ConnectionManager", staticRoot);
            Serialized.Set(connectionManager, "_ssReachingServer", "ReachingServer");
            Serialized.Set(connectionManager, "_ssLoginIn", "LoginIn");
            Serialized.Set(connectionManager, "_ssEnterTheCity", "EnterTheCity");
            Serialized.Set(connectionManager, "_ssFail", "Fail");

            var audioManager = Serialized.Child<AudioManager>("AudioManager", staticRoot);
            Serialized.Set(audioManager, "_music", new AudioMixer { name = "Music" });
            Serialized.Set(audioManager, "_sound", new AudioMixer { name = "Sound" });
            Serialized.Set(audioManager, "_groupLibrary", new AudioMixerGroup[0]);
            RegisterAudioLibraries();
            RegisterResourceManifests();

            var gameInit = new GameObject("GameInit").AddComponent<GameInit>();
            Serialized.Set(gameInit, "_static", staticRoot);
        }

        /// <summary>
        /// The fade screen StateManager shows while it switches states. Its animations end with the event
        /// OnAnimationFinished: the one it starts with on showing (fading in) and the one "Open" leads to (fading out).
        /// </summary>
        private static string RegisterSwapSceneScreen()
        {
            const string path = "UIPrefabs/SwapSceneScreen";
            var screen = new GameObject("SwapSceneScreen");
            var controller = new RuntimeAnimatorController { name = "SwapSceneScreen" };
            controller.defaultClip = FadeClip("FadeIn");
            controller.triggerClips["Open"] = FadeClip("Open");
            screen.AddComponent<Animator>().runtimeAnimatorController = controller;
            screen.AddComponent<SwapSceneScreen>();
            Resources.Register(path, screen);
            return path;
        }

        private static AnimationClip FadeClip(string name)
        {
            var clip = new AnimationClip { name = name };
            clip.events = new[] { new AnimationEvent { functionName = "OnAnimationFinished", time = 0.5f } };
            return clip;
        }

        /// <summary>
        /// What Game's resource provider reads: the manifest of the asset bundles and the sprite sheet of the loading
        /// animation (no sprites). No bundle ships: the manifest lists by name the avatar sprites the client asks for,
        /// each an entry and a bundle of its own, so each name has a sprite of its own. Each time an avatar shows, the
        /// client fetches its bundle from the bundles' host (GameResourcesPathLoader), which this machine doesn't reach:
        /// AsyncBundle logs the failure as an error ("AsyncBundle url: ... is not reached from here ...") and the avatar
        /// stays blank.
        /// </summary>
        public static void RegisterResourceManifests()
        {
            var container = new ResourceContainer();
            foreach (UserAvatarKind avatar in Enum.GetValues(typeof(UserAvatarKind)))
            {
                var name = avatar.ToString().ToUnderscore();
                container.list.Add(new Resource { Name = name, Hash = "1", Bundle = name, ResourceType = BundleResourceType.Sprite });
            }
            var manifest = BundleManifestSerializer.Serialize(container);
            Resources.Register("bundles/android/etc/manifest_binary", new TextAsset(manifest));
            Resources.Register("PreloaderSpriteSheet", new AsyncTextureAtlasSettings { Sprites = new Sprite[0] });
        }

        /// <summary>
        /// The libraries AudioManager loads, each with its mixer group. No sound ships: every AudioId has a blank clip
        /// named as it (it plays, and loads nothing), the music themes in the first library, the other sounds in the last.
        /// </summary>
        private static void RegisterAudioLibraries()
        {
            foreach (var name in new[] { "Ambient", "Build-starts", "Kingdom", "Notifications", "Spinner", "UI_Sounds" })
            {
                var clips = new AudioLibrary.AudioClipInfo[0];
                if (name == "Ambient" || name == "UI_Sounds")
                {
                    clips = Enum.GetValues(typeof(AudioId)).Cast<AudioId>()
                        .Where(id => id != AudioId.None && id.IsMusicTheme() == (name == "Ambient")).Select(Clip).ToArray();
                }
                var library = new AudioLibrary { name = name };
                Serialized.Set(library, "_output", new AudioMixerGroup { name = name });
                Serialized.Set(library, "_clips", clips);
                Resources.Register("AudioLibraries/" + name, library);
            }
        }

        private static AudioLibrary.AudioClipInfo Clip(AudioId id)
        {
            var clip = new AudioLibrary.AudioClipInfo();
            Serialized.Set(clip, "_name", id.ToString());
            Serialized.Set(clip, "_key", (int) id);
            Serialized.Set(clip, "_clipName", id.ToString());
            return clip;
        }
    }
}
