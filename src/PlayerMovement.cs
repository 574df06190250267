/*
 * An empty behaviour on fighter prefabs; the tests read its enabled flag to tell whether the
 * fighter may move.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
}
