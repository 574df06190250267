using UnityEngine;

public class GlobalPlayerData : MonoBehaviour
{
    /// <summary>
    /// The fighter picked on the player-select panel; null until one is picked.
    /// </summary>
    public static GameObject Player1Prefab;
    public GameObject[] Fighters;

    // Called by the panel's fighter buttons with the button's index.
    public void SelectPlayer(int index)
    {
        Player1Prefab = Fighters[index];
    }
}
