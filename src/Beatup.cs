/*
 * Defines an asset-style object whose Start and Update bodies are empty.
 */
using UnityEngine;

public class Beatup : ScriptableObject
{
    private void Start()
    {

    }

    private void Update()
    {

    }
}
