using UnityEngine;

public class DestroyController : MonoBehaviour {


    public GameObject Expolision;
    public GameObject BigExplosion;

    public static bool endSlowMotion;

    public static bool canPlayerAttack;

    // Use this for initialization
    void Start () {
        // Static flags survive scene loads, so each scene start clears them again.
        endSlowMotion = false;
        canPlayerAttack = false;

    }
	
	// Update is called once per frame
	void Update () {
	
	}

    void FixedUpdate () {
        
    }
}
