/*
 * Keeps a serialized, publicly editable list of Unity objects on its GameObject.
 */
using System.Collections.Generic;
using UnityEngine;

namespace AgeOfPhoenix.Client.System.Scripts.Components
{
    public class ReferenceKeeper : MonoBehaviour
    {
        public List<Object> Objects = new List<Object>();
    }
}
