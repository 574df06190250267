/*
 * Runs the main menu: each button handler plays a click sound through this object's AudioSource,
 * then loads the next scene, opens a link or toggles an exit confirmation panel. Exit hides the
 * four menu buttons and shows the dialog, and ButtonNo reverses that while swapping the big banner
 * for a regular one. Start parents the event system under the main camera and destroys UI objects
 * found by name.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MainMenu_627 : MonoBehaviour {

    AndroidJavaClass exitClass;
    AndroidJavaObject exitClassObject;

    public GameObject dialogexit;
    public GameObject play;
    public GameObject moreapps;
    public GameObject feedback;
    public GameObject exitbt;


    public AudioClip buttonSound;

    public static bool isBackToMainMenu;


    void Awake() {
    }



    bool Exitadd = false;
    public static bool playC;


    public static bool ads = false;


    public void Play() {

        playC = true;

        isBackToMainMenu = true;
        GetComponent<AudioSource>().PlayOneShot(buttonSound);
        // Loads the scene whose build index follows the current one; for example, index 0 loads
        // index 1. The static flags set above keep their values across the load.
        Application.LoadLevel(Application.loadedLevel + 1);


    }
    public void MoreApps() {
        GetComponent<AudioSource>().PlayOneShot(buttonSound);

        AGameUtils.moreAppsLink();

    }
    public void FeedBack() {
        GetComponent<AudioSource>().PlayOneShot(buttonSound);

        AGameUtils.rateUsLink();
        Analytics.Flurry.Instance.LogEvent("RateUs mainmenu");
    }

    public void Exit() {
        GetComponent<AudioSource>().PlayOneShot(buttonSound);
        // Requests the exit ad before the confirmation panel is shown.
        AdCalling.showAd(AdsMainManagerController.AdType.EXIT);

        dialogexit.SetActive(true);
        play.SetActive(false);
        moreapps.SetActive(false);
        feedback.SetActive(false);
        exitbt.SetActive(false);
    }

    public void ButtonYes() {
        GetComponent<AudioSource>().PlayOneShot(buttonSound);
        Application.Quit();
    }

    public void ButtonNo() {
        GetComponent<AudioSource>().PlayOneShot(buttonSound);
        

        AdCallingHelper.AdCallingHelper_ins.HideBigBanner();
        AdsMainManagerController.instance.Load_Banner_Ad();
        dialogexit.SetActive(false);
        play.SetActive(true);
        moreapps.SetActive(true);
        feedback.SetActive(true);
        exitbt.SetActive(true);
    }



    void Start() {

        // Requires objects named EventSystem and Main Camera in the scene, since GameObject.Find
        // returns null when no match exists.
        GameObject.Find("EventSystem").transform.parent = GameObject.Find("Main Camera").transform;
        Destroy(GameObject.Find("UI(Clone)"));
        Destroy(GameObject.Find("UI"));



    }
}
