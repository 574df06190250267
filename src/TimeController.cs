/*
 * An empty behaviour, added disabled to the fight scene's main camera.
 */
using UnityEngine;

public class TimeController : MonoBehaviour
{
}
