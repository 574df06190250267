/*
 * Serializable weapon data: a hand-model prefab plus a DamageObject created with each Weapon.
 */
using UnityEngine;

[System.Serializable]
public class Weapon
{
    public DamageObject damageObject = new DamageObject();
    public GameObject playerHandPrefab;
}
