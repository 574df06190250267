using UnityEngine;

public class lightEnabler : MonoBehaviour
{
    /// <summary>
    /// Static, so every lightEnabler shares one on/off state, and it outlives scene loads.
    /// </summary>
    public static bool lightAlter = false;
    public GameObject light;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter(Collider col)
    {
        // Only colliders tagged "Player" flip the light.
        if (col.gameObject.tag == "Player")
        {
            if (!lightAlter)
            {
                light.gameObject.SetActive(true);
                lightAlter = true;
            }
            else
            {
                lightAlter = false;
                light.gameObject.SetActive(false);
            }
        }
    }

}
