/*
 * Shows floating "+N" or "N" labels beside HUD resource widgets when inventory amounts change.
 * OnInventoryChanged turns each changed item into an Animate coroutine and queues it under its
 * resource type. ProceedQueue plays one queue's coroutines one after another, so deltas for the
 * same resource are staggered by _delayBetweenAnimations. Each animation clones the widget's Text,
 * then fades the clone in, moves it, and fades it out before destroying it.
 */
using System.Collections;
using System.Collections.Generic;
using AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI;
using AgeOfPhoenix.Client.System.Core.Extensions;
using DG.Tweening;
using MelteLio.StrategyX.Client.Api;
using MelteLio.StrategyX.Common.Api;
using UnityEngine;
using UnityEngine.UI;
using Utils;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Core.Hud
{
    public class HudResourcesDeltaController : MonoBehaviour
    {
        private Dictionary<ResourceType, Text> _resourcesItems;
        private Dictionary<ResourceType, Queue<IEnumerator>> _queues;

        [SerializeField] private float _fadeDuration;
        [SerializeField] private float _totalAnimDuration;
        [SerializeField] private float _delayBetweenAnimations;

        private IEnumerator ProceedQueue(Queue<IEnumerator> queue)
        {
            while (true)
            {
                // Waiting one frame on every pass means an empty queue is checked once per frame
                // instead of looping without yielding.
                yield return new WaitForEndOfFrame();
                if (queue.Count > 0)
                {
                    // Yielding on the nested coroutine holds back the next entry until the current
                    // Animate finishes, which happens after _delayBetweenAnimations and not after
                    // the whole tween.
                    yield return StartCoroutine(queue.Dequeue());
                }
            }
        }

        private void InitItemsIfNeeded()
        {
            // The widget map is filled lazily on the first change; once it has entries, the
            // children are never scanned again.
            if (_resourcesItems.Count == 0)
            {
                var items = new List<ResourceItemWidget>();

                GetComponentsInChildren<ResourceItemWidget>(items);

                foreach (var item in items)
                {
                    // Dictionary.Add throws if two child widgets report the same ResourceType.
                    _resourcesItems.Add(item.Item, item.GetComponentInChildren<Text>());
                }
            }
        }

        private void OnInventoryChanged(List<InventoryItem> items)
        {
            InitItemsIfNeeded();

            foreach (var itemann in items)
            {
                // A kind that maps to a resource with no widget is skipped. The delta is cast to
                // int, so any fractional part is truncated.
                if (_resourcesItems.ContainsKey(itemann.Kind.ToResourceType()))
                {
                    _queues[itemann.Kind.ToResourceType()]
                        .Enqueue(Animate(_resourcesItems[itemann.Kind.ToResourceType()], (int) itemann.Delta));
                }
            }
        }

        private IEnumerator Animate(Text item, int count)
        {
            var text = Instantiate(item.gameObject, item.transform.parent).GetComponent<Text>();

            // Destruction is scheduled up front, so the clone is removed after _totalAnimDuration
            // whatever the tweens are doing.
            Destroy(text.gameObject, _totalAnimDuration);

            // The clone copies every component of the original, including its ABinder components;
            // these are removed before the clone's own text is set.
            foreach (var b in text.GetComponents<Binding.ABinder>())
            {
                Destroy(b);
            }

            text.transform.localScale = Vector3.one;

            // Both this test and the colour test are strictly greater than zero, so a delta of 0
            // gets no plus sign and is shown in red.
            text.text = (count > 0 ? "+" : string.Empty) + count.ToCommaString();

            text.color = (count > 0 ? Color.green : Color.red).WithAlpha(0f);

            text.DOFade(1f, _fadeDuration);

            text.transform.DOLocalMove(new Vector3(-40f, -30f), _totalAnimDuration).SetRelative(true);

            // The fade-out is timed to end with the clip. For example, with a total of 2s and a
            // fade of 0.5s it starts at 1.5s and ends at 2s, when the Destroy scheduled above
            // fires.
            text.DOFade(0f, _fadeDuration).SetDelay(_totalAnimDuration - _fadeDuration);
            yield return new WaitForSeconds(_delayBetweenAnimations);
        }
    }
}
