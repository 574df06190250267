// The host's part of Unity for this game: the build settings, and each scene laid out in code with the
// objects, names and inspector fields that the scripts look up. Empty objects stand in for art.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Register puts each scene name in Engine.Scenes with the method that builds it. Engine.Load later
/// destroys every object that is not kept and then runs that method. Each builder creates scene
/// objects through Make, whose GameObject constructor adds them to Engine.objects, and it fills the
/// scripts' inspector fields only after AddComponent. That order works because Engine.Load sets its
/// loading flag for the whole layout, so no Awake runs until the scene is fully built. Prefabs are
/// made the same way but taken back out of Engine.objects, so only their Instantiate copies join
/// the scene and wake.
/// </summary>
public static class Layouts
{
    public static void Register()
    {
        // Clearing first means a second call to Register replaces the list rather than appending
        // duplicates, which LoadScene's FindIndex would never reach.
        Engine.Scenes.Clear();
        // The list position is the build index that Application.LoadLevel and
        // Application.loadedLevel use: Main_Menu_Scene is 0, Game 1, belnetiaGame 2.
        Engine.Scenes.Add(("Main_Menu_Scene", MainMenu));
        Engine.Scenes.Add(("Game", Fight));
        // Both names share the Fight layout, but loadedLevel still differs (1 or 2), so a restart
        // through loadedLevel reloads whichever of the two was loaded.
        Engine.Scenes.Add(("belnetiaGame", Fight));
        Engine.Scenes.Add(("Level_Selection_Scene", LevelSelection));
        // An empty layout, so loading this scene only destroys the objects that are not kept and
        // builds nothing.
        Engine.Scenes.Add(("Mode_Selection_Scene", () => { }));
    }

    /// <summary>
    /// Behaviours added to an inactive object don't wake until it is activated. A child takes its
    /// parent's kept and active state, because kept and activeInHierarchy walk up the parent chain;
    /// a null parent leaves the object at the root.
    /// </summary>
    static GameObject Make(string name, bool active = true, GameObject parent = null)
    {
        GameObject o = new GameObject(name);
        o.SetActive(active);
        if (parent) o.transform.parent = parent.transform;
        return o;
    }

    // A prefab is an asset outside the scene: only its copies join it.
    static GameObject Prefab(string name)
    {
        GameObject o = new GameObject(name);
        // Outside Engine.objects the prefab is invisible to Find, FindObjectsOfType and scene
        // unloading, and Engine.Awake skips its behaviours, so they never run.
        Engine.objects.Remove(o);
        return o;
    }

    static GameObject Fighter(string name)
    {
        GameObject o = Prefab(name);
        // Copy carries the tag over, so the spawned fighter is still tagged Player.
        o.tag = "Player";
        o.AddComponent<Collider>();
        o.AddComponent<PlayerMovement>();
        return o;
    }

    static GameObject Opponent(string name)
    {
        GameObject o = Prefab(name);
        // Each opponent copy carries an EnemyAI, which EnemyManager switches on and off with the
        // others.
        o.AddComponent<EnemyAI>();
        return o;
    }

    static AudioClip Clip(string name)
    {
        return new AudioClip { name = name };
    }

    static void MainMenu()
    {
        Make("Main Camera");
        Make("EventSystem");
        Make("UI");
        GameObject menu = Make("Menu");
        menu.AddComponent<AudioSource>();
        MainMenu_627 script = menu.AddComponent<MainMenu_627>();
        script.buttonSound = Clip("Button");
        // ExitDialog starts inactive, so GameObject.Find can't reach it until something activates
        // it.
        script.dialogexit = Make("ExitDialog", false);
        script.play = Make("Play");
        script.moreapps = Make("MoreApps");
        script.feedback = Make("Feedback");
        script.exitbt = Make("Exit");
    }

    static void LevelSelection()
    {
        GameObject holder = Make("Script_Holder");
        holder.AddComponent<AudioSource>();
        AudioScript audio = holder.AddComponent<AudioScript>();
        audio.menuMusic = Clip("Menu Music");
        audio.buttonClick = Clip("Button Click");
        audio.loadingSound = Clip("Loading");
        Level_Selection_Script script = holder.AddComponent<Level_Selection_Script>();
        script.Level_Buttons = new GameObject[10];
        script.Locks = new GameObject[10];
        // Slot i gets the names Level(i+1) and Lock(i+1), e.g. i = 0 gives Level1 and Lock1.
        for (int i = 0; i < 10; i++)
        {
            script.Level_Buttons[i] = Make("Level" + (i + 1));
            script.Level_Buttons[i].AddComponent<Button>();
            script.Locks[i] = Make("Lock" + (i + 1));
        }
        script.Loading_Image = Make("Loading_Image", false);
        script.Loading_Background = Make("Loading_Background");
        // The field holds the Image component, not its object; its fillAmount starts at 0.
        script.Loading_Bar = Make("Loading_Bar").AddComponent<Image>();
    }

    static void Fight()
    {
        GameObject mainCamera = Make("Main Camera");
        mainCamera.tag = "MainCamera";
        // Because it is disabled, the frame loop gives it neither Start nor Update.
        mainCamera.AddComponent<TimeController>().enabled = false;
        // GameUI starts inactive; GameDialogs.ShowUI is what turns it on.
        Make("Main Camera (1)").AddComponent<GameDialogs>().gameUI = Make("GameUI", false);

        HealthBar healthBar = Make("HealthBar").AddComponent<HealthBar>();
        healthBar.oppName = Make("OpponentName").AddComponent<Text>();
        healthBar.roundText = Make("RoundText", false);

        // playerPrefab must be set within the layout, because PlayerSpawnPoint_627.Awake spawns
        // from it once the layout ends.
        Make("PlayerSpawnPoint").AddComponent<PlayerSpawnPoint_627>().playerPrefab = Fighter("Player");
        Opponentspawnpoint opponents = Make("OpponentSpawnPoint").AddComponent<Opponentspawnpoint>();
        // Four prefabs per side, named 1 to 4, so index id yields the name side + (id + 1).
        opponents.Heros = new[] { Opponent("Hero1"), Opponent("Hero2"), Opponent("Hero3"), Opponent("Hero4") };
        opponents.Robot = new[] { Opponent("Robot1"), Opponent("Robot2"), Opponent("Robot3"), Opponent("Robot4") };
        Make("Fight").AddComponent<PlayersFight>();
        Make("DestroyController").AddComponent<DestroyController>();

        GameObject ui = Make("UI");
        // Kept across loads, and so are its children below, since kept follows the parent chain.
        Object.DontDestroyOnLoad(ui);
        enemyDisableAccess access = ui.AddComponent<enemyDisableAccess>();
        access.Script = ui.AddComponent<GameOverScrn>();
        access.pausePanel = Make("PausePanel", false, ui);
        access.canvas = Make("Canvas", true, ui);
        access.sucessPanel = Make("SucessPanel", false, ui);
        access.failPanel = Make("FailPanel", false, ui);
        access.buttonPause = Make("ButtonPause", true, ui);
        access.PlayerSelectPanel = Make("PlayerSelectPanel", false, ui);
        // Index 0 is Fighter1 and index 1 is Fighter2, so SelectPlayer(1) picks Fighter2.
        access.PlayerSelectPanel.AddComponent<GlobalPlayerData>().Fighters = new[] { Fighter("Fighter1"), Fighter("Fighter2") };

        ChangeCamera cameras = Make("Cameras").AddComponent<ChangeCamera>();
        cameras.camera1 = Make("Camera1");
        // Camera2 starts off, so the first cameraAlternate turns Camera1 off and Camera2 on.
        cameras.camera2 = Make("Camera2", false);

        startmission mission = Make("Mission").AddComponent<startmission>();
        mission.missionDialoge = Make("MissionDialog");
        mission.ComercialPanel = Make("ComercialPanel", false);
        mission.gamecontrols = Make("GameControls", false);
        mission.pauseButton = Make("PauseButton", false);
        mission.Timebar = Make("Timebar");
        mission.text1 = Make("ComercialText").AddComponent<Text>();
        mission.text1.enabled = false;

        lightEnabler lightSwitch = Make("LightSwitch").AddComponent<lightEnabler>();
        // The switch carries its own Collider, which the tests send it as a non-player collider.
        lightSwitch.gameObject.AddComponent<Collider>();
        lightSwitch.light = Make("Lamp", false);

        weaponPick2 pickup = Make("WeaponPickup").AddComponent<weaponPick2>();
        pickup.weaponBone = Make("Hand").transform;
        // Weapon is a plain serializable class, not a component, so it is constructed directly
        // with a prefab as its hand model.
        pickup.weapon = new Weapon { playerHandPrefab = Prefab("Sword") };
        pickup.pickupEffect = Prefab("PickupEffect");

        GameObject audio = Make("GlobalAudioPlayer");
        audio.AddComponent<AudioSource>();
        // clips stays empty here, so GlobalAudioPlayer.PlaySFX finds no name and plays nothing.
        audio.AddComponent<GlobalAudioPlayer>();
    }
}
