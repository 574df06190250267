/*
 * Switches every EnemyAI on an active object on or off together; both public calls share one loop.
 */
using UnityEngine;

public class EnemyManager
{
    public static void DisableAllEnemyAIs()
    {
        SetEnemyAIs(false);
    }

    public static void EnableAllEnemyAIs()
    {
        SetEnemyAIs(true);
    }

    static void SetEnemyAIs(bool enabled)
    {
        foreach (EnemyAI ai in Object.FindObjectsOfType<EnemyAI>())
        {
            ai.enabled = enabled;
        }
    }
}
