/*
 * Computes a 0–1 volume from the distance between a source and a listener transform, using
 * serialized range limits that default to 0 and 15.
 */
using System;
using UnityEngine;

[Serializable]
public class VolumetricAudioSettings
{
    private Transform source;
    private Transform listener;
    [SerializeField] private float minRange;
    [SerializeField] private float maxRange;

    private float volumeValue;

    public VolumetricAudioSettings(Transform source, Transform listener, float minRange = 0, float maxRange = 15)
    {
        this.source = source;
        this.listener = listener;
        this.minRange = minRange;
        this.maxRange = maxRange;
    }

    public float Value
    {
        get
        {
            // Only the ranges are serialized, so an instance built by deserialization has no
            // transforms and returns full volume, 1.
            if (source == null || listener == null)
                return 1;
            var distance = Vector3.Distance(source.position, listener.position);
            volumeValue = Utils.Math2.Remap01(distance, maxRange, minRange);
            volumeValue = Mathf.Clamp01(volumeValue);
            return volumeValue;
        }
    }
}
