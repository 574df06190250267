/*
 * Restarts by reloading the scene whose build index is currently loaded.
 */
using UnityEngine;

public class GameOverScrn : MonoBehaviour
{
    public void RestartLevel()
    {
        Application.LoadLevel(Application.loadedLevel);
    }
}
