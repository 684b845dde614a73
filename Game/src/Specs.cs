/*
 * Plain serializable group of float settings that Unity can save and show when held by a
 * serialized object.
 */
using System;
using UnityEngine;

[Serializable]
public class Specs
{
    /// <summary>
    /// Empty constructor, so every field starts at zero until assigned.
    /// </summary>
    public Specs()
    {
    }

    public float lowSpeedSteer;
    public float lowSpeed;
    public float medSpeedSteer;
    public float medSpeed;
    public float highSpeedSteer;
    public float boostRPM;
    public float boostSpeed;
    public float drivingRPM;
    public float maxSpeed;
}
