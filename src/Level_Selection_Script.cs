/*
 * Drives a level selection screen. On start it reads the highest unlocked level from PlayerPrefs,
 * hides the locks and enables the buttons up to that level, and applies the quality and sound
 * settings held in Singleton_Cls. Pressing a level button plays sounds, shows the loading image
 * and stores the level in StaticVariables. Four seconds later a flag lets Update fill the loading
 * bar, and once the bar is full a coroutine loads the gameplay scene. Quality and sound values are
 * written back to PlayerPrefs on going back, pausing or quitting.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using UnityEngine.UI;


public class Level_Selection_Script : MonoBehaviour
{
    public AudioScript audio_Obj;
    public GameObject[] Level_Buttons;
    public GameObject[] Locks;
    public GameObject Loading_Image;
    public GameObject Loading_Background;
    public Image Loading_Bar;
    public int LoadLevel_PP_Value;
    bool yes_Load_Level;

    void Start()
    {
        Time.timeScale = 1;
        yes_Load_Level = false;


        AudioListener.volume = 1;
        audio_Obj = GameObject.Find("Script_Holder").GetComponent<AudioScript>();
        audio_Obj.playMusic(-1);
        AudioListener.volume = 1;
        // This field is read before the corrections below, so a stored 0 or 11 stays in it
        // unchanged.
        LoadLevel_PP_Value = PlayerPrefs.GetInt("Level_To_Load");

        PlayerPrefs.SetInt("Quality_Integer", Singleton_Cls.Instance.quality_Integer);
        PlayerPrefs.SetInt("Sound_Value", Singleton_Cls.Instance.Sound_Mode);
        QualitySettings.SetQualityLevel(Singleton_Cls.Instance.quality_Integer, true);

        print("Level Slection Quality Vlaue" + Singleton_Cls.Instance.quality_Integer);

        // A missing key reads as 0 and becomes 1, so the first level is always open; 11 is clamped
        // back to 10.
        if (PlayerPrefs.GetInt("Level_To_Load") == 0)
        {
            PlayerPrefs.SetInt("Level_To_Load", 1);
        }

        if (PlayerPrefs.GetInt("Level_To_Load") == 11)
        {
            PlayerPrefs.SetInt("Level_To_Load", 10);
        }

        // The loop runs up to the stored value but acts only below it, so a value of 3 hides
        // Locks[0] through Locks[2]; Locks needs at least that many entries.
        for (int i = 0; i <= PlayerPrefs.GetInt("Level_To_Load"); i++)
        {
            if (i < PlayerPrefs.GetInt("Level_To_Load"))
            {
                Locks[i].SetActive(false);
            }
        }

        // Buttons with an index below the stored value become clickable, matching the locks hidden
        // above.
        for (int i = 0; i < Level_Buttons.Length; i++)
        {
            if (i < PlayerPrefs.GetInt("Level_To_Load"))
            {
                Level_Buttons[i].GetComponent<Button>().enabled = true;
            }
            else
            {
                Level_Buttons[i].GetComponent<Button>().enabled = false;
            }
        }

        Loading_Bar.GetComponent<Image>().fillAmount = 0;

        Loading_Image.SetActive(false);

        // Mode 0 keeps the listener audible and 1 mutes it; any other value leaves the volume of 1
        // set earlier.
        if (Singleton_Cls.Instance.Sound_Mode == 0)
        {
            AudioListener.volume = 1;
        }

        if (Singleton_Cls.Instance.Sound_Mode == 1)
        {
            AudioListener.volume = 0;
        }

    }

    void Update()
    {
        if (yes_Load_Level == true)
        {
            // Adding 0.01 each frame fills the bar in about 100 frames.
            Loading_Bar.GetComponent<Image>().fillAmount += 0.01f;
        }

        // Image clamps fillAmount to the range 0 to 1, so repeated adds reach exactly 1 and this
        // equality test does fire.
        if (yes_Load_Level == true && Loading_Bar.GetComponent<Image>().fillAmount == 1)
        {
            // Clearing the flag here stops later frames from adding to the bar and from starting
            // the coroutine again before the scene load completes.
            yes_Load_Level = false;
            StartCoroutine("Move_To_Game_Play");
        }
    }

    public void LoadLevel(int level)
    {
        audio_Obj.playButtonClickSound();
        audio_Obj.playMusic(-2);
        audio_Obj.playLoadingSound();
        Loading_Image.SetActive(true);
        StaticVariables.MaxLevels = level;
        // Timer sets the flag that starts the bar filling in Update.
        Invoke("Timer", 4.0f);

        PlayerPrefs.SetInt("Quality_Integer", Singleton_Cls.Instance.quality_Integer);
        PlayerPrefs.SetInt("Sound_Value", Singleton_Cls.Instance.Sound_Mode);

    }

    void Timer()
    {
        yes_Load_Level = true;
    }

    public void Back_Button_Pressed()
    {
        PlayerPrefs.SetInt("Quality_Integer", Singleton_Cls.Instance.quality_Integer);
        PlayerPrefs.SetInt("Sound_Value", Singleton_Cls.Instance.Sound_Mode);

        audio_Obj.playButtonClickSound();
        SceneManager.LoadScene("Mode_Selection_Scene");
    }

    IEnumerator Move_To_Game_Play()
    {
        yield return new WaitForSeconds(0.1f);
        SceneManager.LoadScene("belnetiaGame");
    }

    /// <summary>
    /// Saves the same settings as quitting, because a paused app may never get another callback.
    /// </summary>
    public void OnApplicationPause()
    {
        PlayerPrefs.SetInt("Quality_Integer", Singleton_Cls.Instance.quality_Integer);
        PlayerPrefs.SetInt("Sound_Value", Singleton_Cls.Instance.Sound_Mode);

        print("Level Selection Quiting Game");

        Debug.Log("Quality_Integer" + Singleton_Cls.Instance.quality_Integer);
        Debug.Log("Sound_Value" + Singleton_Cls.Instance.Sound_Mode);
    }

    public void OnApplicationQuit()
    {
        PlayerPrefs.SetInt("Quality_Integer", Singleton_Cls.Instance.quality_Integer);
        PlayerPrefs.SetInt("Sound_Value", Singleton_Cls.Instance.Sound_Mode);

        print("Level Selection Quiting Game");

        Debug.Log("Quality_Integer" + Singleton_Cls.Instance.quality_Integer);
        Debug.Log("Sound_Value" + Singleton_Cls.Instance.Sound_Mode);
    }
}
