using System;
using System.Collections;
using UnityEngine;

namespace Binding
{
    /// <summary>
    /// The items a list binder shows, one item object per entry, with an optional initializer
    /// that sets up each item object as the [ListInitializer] methods do. Default is the empty list.
    /// </summary>
    public class Collection : IEnumerable
    {
        public static readonly Collection Default = new Collection();

        private readonly IEnumerable _items;

        public Collection() : this(new object[0])
        {
        }

        public Collection(IEnumerable items) : this(items, null)
        {
        }

        public Collection(IEnumerable items, Action<GameObject, object, bool> initializer)
        {
            _items = items;
            Initializer = initializer;
        }

        public Action<GameObject, object, bool> Initializer { get; private set; }

        public bool IsEmpty
        {
            get { return !_items.GetEnumerator().MoveNext(); }
        }

        public IEnumerator GetEnumerator()
        {
            return _items.GetEnumerator();
        }
    }
}
