using UnityEngine;

public class ChangeCamera : MonoBehaviour
{
    public static ChangeCamera instance;
    public GameObject camera1, camera2;

    void Awake()
    {
        instance = this;
    }

    // The camera that is on goes off, and the other one comes on.
    public void cameraAlternate()
    {
        bool firstOn = camera1.activeSelf;
        camera1.SetActive(!firstOn);
        camera2.SetActive(firstOn);
    }
}
