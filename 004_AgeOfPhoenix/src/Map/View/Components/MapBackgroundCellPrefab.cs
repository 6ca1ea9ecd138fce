/*
 * Tags a background cell piece with an inspector-set Id and a runtime Point; it runs in edit mode
 * and requires a Renderer.
 */
using UnityEngine;
using Utils;

namespace Map.View.Components
{
    [ExecuteInEditMode]
    [RequireComponent(typeof(Renderer))]
    public class MapBackgroundCellPrefab : MonoBehaviour
    {
        [SerializeField]
        private string _id;

        public string Id
        {
            get { return _id; }
        }

        public Map.Point Point { get; set; }
    }
}
