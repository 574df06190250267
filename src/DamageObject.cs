/*
 * Serializable holder naming the object that dealt the damage.
 */
using UnityEngine;

[System.Serializable]
public class DamageObject
{
    public GameObject inflictor;
}
