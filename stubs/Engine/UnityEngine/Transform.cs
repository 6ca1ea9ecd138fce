// Stand-in for UnityEngine.Transform (Unity 5.5/5.6 engine core): the hierarchy (parent, ordered children) and the
// local position/rotation/scale, composed through the parent chain for the world values.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// Place of a GameObject in the hierarchy and in space.
    /// </summary>
    public class Transform : Component, IEnumerable
    {
        private Transform _parent;
        private readonly List<Transform> _children = new List<Transform>();
        private Vector3 _localPosition = Vector3.zero;
        private Quaternion _localRotation = Quaternion.identity;
        private Vector3 _localScale = Vector3.one;

        internal Transform()
        {
        }

        internal List<Transform> Children
        {
            get { return _children; }
        }

        public Transform parent
        {
            get { return _parent; }
            set { SetParent(value, true); }
        }

        public Transform root
        {
            get { return _parent == null ? this : _parent.root; }
        }

        public int childCount
        {
            get { return _children.Count; }
        }

        public Vector3 localPosition
        {
            get { return _localPosition; }
            set { _localPosition = value; }
        }

        public Quaternion localRotation
        {
            get { return _localRotation; }
            set { _localRotation = value; }
        }

        public Vector3 localScale
        {
            get { return _localScale; }
            set { _localScale = value; }
        }

        public Vector3 localEulerAngles
        {
            get { return _localRotation.eulerAngles; }
            set { _localRotation = Quaternion.Euler(value); }
        }

        public Vector3 position
        {
            get { return _parent == null ? _localPosition : _parent.TransformPoint(_localPosition); }
            set { _localPosition = _parent == null ? value : _parent.InverseTransformPoint(value); }
        }

        public Quaternion rotation
        {
            get { return _parent == null ? _localRotation : _parent.rotation * _localRotation; }
            set { _localRotation = _parent == null ? value : Quaternion.Inverse(_parent.rotation) * value; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        /// <summary>
        /// The lossy scale here is the product of the local scales axis by axis, ignoring rotation.
        /// Unity instead derives it from the world matrix, so rotations are taken into account. For
        /// example, take a parent scaled (2,1,1) and a child turned 90° about z: this stub gives
        /// (2,1,1), while Unity gives about (1,2,1).
        /// </summary>
        public Vector3 lossyScale
        {
            get { return _parent == null ? _localScale : Vector3.Scale(_parent.lossyScale, _localScale); }
        }

        public Vector3 forward
        {
            get { return rotation * Vector3.forward; }
        }

        public Vector3 right
        {
            get { return rotation * Vector3.right; }
        }

        public Vector3 up
        {
            get { return rotation * Vector3.up; }
        }

        /// <summary>
        /// The product scale is applied along this transform's own axes before rotating. Unity
        /// applies each ancestor's scale in that ancestor's frame. The results match only when the
        /// parent's scale is uniform or the local rotations below it are identity.
        /// </summary>
        public Vector3 TransformPoint(Vector3 position)
        {
            return this.position + rotation * Vector3.Scale(lossyScale, position);
        }

        /// <summary>
        /// This undoes the stub's TransformPoint, so it differs from Unity in the same cases.
        /// </summary>
        public Vector3 InverseTransformPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(rotation) * (position - this.position);
            Vector3 scale = lossyScale;
            return new Vector3(Divide(local.x, scale.x), Divide(local.y, scale.y), Divide(local.z, scale.z));
        }

        public void Translate(Vector3 translation)
        {
            position += rotation * translation;
        }

        /// <summary>
        /// A null target throws NullReferenceException in this stub. Unity checks the target and
        /// does nothing when it is null.
        /// </summary>
        public void LookAt(Transform target)
        {
            LookAt(target.position, Vector3.up);
        }

        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            Vector3 direction = worldPosition - position;
            if (direction.sqrMagnitude > 0f)
            {
                rotation = Quaternion.LookRotation(direction, worldUp);
            }
        }

        public void SetParent(Transform parent)
        {
            SetParent(parent, true);
        }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (parent == _parent)
            {
                return;
            }
            for (Transform current = parent; current != null; current = current._parent)
            {
                if (current == this)
                {
                    Debug.LogError("Can't set the parent of '" + name + "' to its own child.");
                    return;
                }
            }
            Vector3 worldPosition = position;
            Quaternion worldRotation = rotation;
            Vector3 worldScale = lossyScale;
            bool wasActive = gameObject.activeInHierarchy;
            SceneData scene = gameObject._scene;
            DetachFromParent();
            if (parent == null)
            {
                scene.AddRoot(this);
            }
            else
            {
                _parent = parent;
                parent._children.Add(this);
                SetScene(parent.gameObject._scene);
            }
            if (worldPositionStays)
            {
                position = worldPosition;
                rotation = worldRotation;
                Vector3 parentScale = parent == null ? Vector3.one : parent.lossyScale;
                _localScale = new Vector3(Divide(worldScale.x, parentScale.x), Divide(worldScale.y, parentScale.y), Divide(worldScale.z, parentScale.z));
            }
            if (wasActive != gameObject.activeInHierarchy)
            {
                EngineLoop.RefreshHierarchy(gameObject);
            }
        }

        /// <summary>
        /// An index out of range throws ArgumentOutOfRangeException here. Unity throws a
        /// UnityException ("Transform child out of bounds").
        /// </summary>
        public Transform GetChild(int index)
        {
            return _children[index];
        }

        /// <summary>
        /// Finds a child by name, or by a path of names separated by '/'.
        /// </summary>
        public Transform FindChild(string name)
        {
            Transform current = this;
            foreach (string part in name.Split('/'))
            {
                Transform next = null;
                foreach (Transform child in current._children)
                {
                    if (child.name == part)
                    {
                        next = child;
                        break;
                    }
                }
                if (next == null)
                {
                    return null;
                }
                current = next;
            }
            return current;
        }

        public void DetachChildren()
        {
            foreach (Transform child in _children.ToArray())
            {
                child.SetParent(null, true);
            }
        }

        public int GetSiblingIndex()
        {
            return Siblings().IndexOf(this);
        }

        public void SetSiblingIndex(int index)
        {
            List<Transform> siblings = Siblings();
            siblings.Remove(this);
            siblings.Insert(Math.Max(0, Math.Min(index, siblings.Count)), this);
        }

        public void SetAsFirstSibling()
        {
            SetSiblingIndex(0);
        }

        public void SetAsLastSibling()
        {
            SetSiblingIndex(int.MaxValue);
        }

        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < _children.Count; i++)
            {
                yield return _children[i];
            }
        }

        private List<Transform> Siblings()
        {
            return _parent != null ? _parent._children : gameObject._scene.Roots;
        }

        /// <summary>
        /// Leaves the parent (or the scene's root list) without any other change.
        /// </summary>
        internal void DetachFromParent()
        {
            if (_parent != null)
            {
                _parent._children.Remove(this);
                _parent = null;
            }
            else if (gameObject._scene != null)
            {
                gameObject._scene.Roots.Remove(this);
            }
        }

        internal void SetScene(SceneData scene)
        {
            gameObject._scene = scene;
            foreach (Transform child in _children)
            {
                child.SetScene(scene);
            }
        }

        /// <summary>
        /// Copies the local placement of another transform (Instantiate).
        /// </summary>
        internal virtual void CopyPlacement(Transform source)
        {
            _localPosition = source._localPosition;
            _localRotation = source._localRotation;
            _localScale = source._localScale;
        }

        /// <summary>
        /// Takes the place, values and children of the transform this one replaces on its object.
        /// </summary>
        internal virtual void TakeOver(Transform old)
        {
            _localPosition = old._localPosition;
            _localRotation = old._localRotation;
            _localScale = old._localScale;
            _parent = old._parent;
            List<Transform> siblings = old.Siblings();
            siblings[siblings.IndexOf(old)] = this;
            foreach (Transform child in old._children)
            {
                child._parent = this;
                _children.Add(child);
            }
            old._children.Clear();
            old._parent = null;
        }

        private static float Divide(float value, float by)
        {
            return by == 0f ? 0f : value / by;
        }
    }
}
