/*
 * Runs the in-level pause, player-select, restart, home and next-level buttons by switching UI
 * panels on and off and stopping or resuming enemy AI through EnemyManager. Awake stores the
 * component in the static instance field and shows the pause button. Pausing and opening player
 * select disable all enemy AIs, while resuming and continuing re-enable them. Restart and home
 * call HideBigBanner, then run restart1 or home1 half a second later through Invoke.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class enemyDisableAccess : MonoBehaviour
{
    public static enemyDisableAccess instance;
    public GameObject pausePanel, canvas, sucessPanel, failPanel, buttonPause;
    public GameOverScrn Script;
    public GameObject PlayerSelectPanel;
    void Awake()
    {
        // Each Awake overwrites the static field, so the last enemyDisableAccess to wake is the
        // one other scripts reach.
        instance = this;
        Onwake();
    }
    void Onwake()
    {
        // buttonPause must be assigned in the inspector, or Awake throws here.
        buttonPause.gameObject.SetActive(true);
    }
    // Start is called once before the first execution of Update after the MonoBehaviour is created
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void SelectPlayerOnRuntime()
    {
        EnemyManager.DisableAllEnemyAIs();
        PlayerSelectPanel.gameObject.SetActive(true);
        EnemyManager.DisableAllEnemyAIs();
    }
    public void onClickPause()
    {
        pausePanel.gameObject.SetActive(true);
        EnemyManager.DisableAllEnemyAIs();
        AdCalling.showAd(AdsMainManagerController.AdType.SELECTION);
    }
    public void onClickResume()
    {

        AdCallingHelper.AdCallingHelper_ins.HideBigBanner();
        AdsManagerMainMenu.instance.request_smart_banner();
        pausePanel.gameObject.SetActive(false);
        EnemyManager.EnableAllEnemyAIs();

    }
    public void onClickContinue()
    {
        // A Unity object counts as false when null or destroyed, so no player is spawned then, yet
        // the panel still closes and AIs resume.
        if (GlobalPlayerData.Player1Prefab)
        {
            // Needs a scene object named exactly "PlayerSpawnPoint" carrying PlayerSpawnPoint_627,
            // or this throws.
            GameObject.Find("PlayerSpawnPoint").GetComponent<PlayerSpawnPoint_627>().loadNewPlayer(GlobalPlayerData.Player1Prefab);
        }

        PlayerSelectPanel.gameObject.SetActive(false);
        EnemyManager.EnableAllEnemyAIs();
    }
    public void onClickRestart()
    {
        AdCallingHelper.AdCallingHelper_ins.HideBigBanner();

        GlobalScripts.checkfail = true;
        GlobalScripts.checksucccess = true;
        // Invoke finds restart1 by its string name, so renaming that method stops restart from
        // running without any compile error.
        Invoke("restart1", 0.5f);
    }
    public void onClickHome()
    {
        AdCallingHelper.AdCallingHelper_ins.HideBigBanner();

        Invoke("home1", 0.5f);
    }
    public void restart1()
    {
        Script.RestartLevel();
        // Two seconds after the restart, Text asks HealthBar to show its round text.
        Invoke("Text", 2f);
        Opponentspawnpoint.isGameOver = false;
        failPanel.gameObject.SetActive(false);
        sucessPanel.gameObject.SetActive(false);
        pausePanel.gameObject.SetActive(false);
    }
    public void home1()
    {
        // The new scene finishes loading after this frame, so the panels below are still hidden on
        // the current objects.
        SceneManager.LoadScene("Main_Menu_Scene");
        failPanel.gameObject.SetActive(false);
        sucessPanel.gameObject.SetActive(false);
        pausePanel.gameObject.SetActive(false);
        buttonPause.gameObject.SetActive(false);
    }

    public void next()
    {
        AdCallingHelper.AdCallingHelper_ins.HideBigBanner();
        // Opens the rate-us link and logs the event before reloading the Game scene.
        AGameUtils.rateUsLink();
        Analytics.MonoSingleton <Analytics.Flurry>.Instance.LogEvent("RateUs Complete");

        SceneManager.LoadScene("Game");
        failPanel.gameObject.SetActive(false);
        sucessPanel.gameObject.SetActive(false);
        pausePanel.gameObject.SetActive(false);

    }
    public void Text()
    {
        HealthBar.instance.RoundText();
    }
    public void camera()
    {
        ChangeCamera.instance.cameraAlternate();
    }
}
