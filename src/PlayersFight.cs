using UnityEngine;

public class PlayersFight : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Spawn points create both fighters in Awake, which runs before this Start.
        PlayerSpawnPoint_627.instance.player.GetComponent<PlayerMovement>().enabled = false;
        Opponentspawnpoint.Opponent.GetComponent<EnemyAI>().enabled = false;
        // Invoked by name: renaming Players silently stops the unfreeze.
        Invoke("Players", 5f);
        Debug.Log("chala");
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void Awake()
    {
        
    }

    public void Players()
    {
        Debug.Log("Hunchala");
        PlayerSpawnPoint_627.instance.player.GetComponent<PlayerMovement>().enabled = true;
        Opponentspawnpoint.Opponent.GetComponent<EnemyAI>().enabled = true;
    }
}
