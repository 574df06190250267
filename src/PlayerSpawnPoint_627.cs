/*
 * Spawns a copy of playerPrefab at this object's position as soon as it wakes and keeps that copy
 * in player. loadNewPlayer destroys the copy and spawns the given prefab in its place.
 */
using UnityEngine;

public class PlayerSpawnPoint_627 : MonoBehaviour
{
    public static PlayerSpawnPoint_627 instance;
    public GameObject playerPrefab;
    public GameObject player;

    void Awake()
    {
        instance = this;
        player = Spawn(playerPrefab);
    }

    public void loadNewPlayer(GameObject prefab)
    {
        Destroy(player);
        player = Spawn(prefab);
    }

    GameObject Spawn(GameObject prefab)
    {
        GameObject fighter = Instantiate(prefab);
        fighter.transform.position = transform.position;
        return fighter;
    }
}
