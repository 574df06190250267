/*
 * Shows the inspector-assigned game UI by activating it.
 */
using UnityEngine;

public class GameDialogs : MonoBehaviour
{
    public GameObject gameUI;

    public void ShowUI()
    {
        gameUI.SetActive(true);
    }
}
