/*
 * Holds the scene hooks for the intro sequence: two camera paths, the hero's fight animation and a
 * skip button. Awake publishes the component as the static Instance, marks the intro as running
 * and shows the skip button. EndIntro undoes the flag and hides the button. Other code drives the
 * sequence through the public methods.
 */
using UnityEngine;
using System.Collections;

namespace MelteLio.StrategyX.Client.Assets.System.Scripts.Components.Tutorial
{
    public class TutorialIntroController : MonoBehaviour {

        [SerializeField]
        private CPC_CameraPath _cameraPath_1;

        [SerializeField]
        private CPC_CameraPath _cameraPath_2;

        [SerializeField]
        private Map.View.MapViewMarchPrefab _heroAnimator;

        public static TutorialIntroController Instance { get; private set; }

        public bool IntroInProgress { get; private set; }

        [SerializeField]
        private GameObject SkipButton;

        void Awake()
        {
            // The last instance to wake wins, and the reference is never cleared here.
            Instance = this;
            IntroInProgress = true;
            SkipButton.SetActive(true);
        }

        public void StartCamera1(float playingTime)
        {
            _cameraPath_1.PlayPath(playingTime);
        }

        public void StartCamera2(float playingTime)
        {
            _cameraPath_2.PlayPath(playingTime);
        }

        public void StartHeroBattleAnimation(float time)
        {
            Debug.LogWarning("Start animation");
            _heroAnimator.StartFight();
            // The stop runs as a coroutine on this component, so it needs the object to stay
            // active for the given number of seconds.
            StartCoroutine(WaitAndStopHeroFight(time));
        }

        IEnumerator WaitAndStopHeroFight(float time)
        {
            yield return new WaitForSeconds(time);
            _heroAnimator.StopFight();
            Debug.LogWarning("Stop animation");
        }

        public void EndIntro()
        {
            IntroInProgress = false;
            SkipButton.SetActive(false);
        }
    }
}
