/*
 * A ScriptableObject holding a serialized list of layer entries, each with a name, an integer uid,
 * a common-source flag and a volume, exposed as a read-only list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AgeOfPhoenix.Client.System.Audio
{
    public class AudioSettings : ScriptableObject
    {
        [SerializeField] private List<Layer> _layers;

        public List<Layer> Layers
        {
            get { return _layers; }
        }

        
        [Serializable]
        public struct Layer
        {
            public string Name;
            public int Uid;
            public bool CommonSource;
            public float Volume;
        }
    }
}
