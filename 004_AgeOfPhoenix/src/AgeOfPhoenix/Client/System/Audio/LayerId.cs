/*
 * Wraps an integer layer id as a value type that compares and hashes by that integer. None uses id
 * 0, which equals default(LayerId).
 */
using System;
using UnityEngine;

namespace AgeOfPhoenix.Client.System.Audio
{
    [Serializable]
    public struct LayerId
    {
        [SerializeField] private int _id;

        public LayerId(int uid)
        {
            _id = uid;
        }

        public static LayerId None = new LayerId{_id = 0};

        public override int GetHashCode()
        {
            return _id;
        }

        public override bool Equals(object obj)
        {
            // Boxed LayerId values compare by id; null or any other type gives false.
            var other = obj as LayerId?;
            return other.HasValue && _id == other.Value._id;
        }

        public static bool operator ==(LayerId one, LayerId two)
        {
            return one._id == two._id;
        }

        public static bool operator !=(LayerId one, LayerId two)
        {
            return !(one == two);
        }
    }
}
