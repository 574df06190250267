/*
 * Drives the fight scene through Engine frames and checks several behaviours: the opponent's side,
 * the five-second freeze, pause, fighter swaps, restart and scene changes, cameras, the lamp, the
 * commercial countdown, weapon pickup and a flag reset. Time passes only through Engine.Run and
 * Engine.Frame at 1/60 s a frame, so the waits sit just either side of each deadline. Static
 * fields of the game's classes outlive scene loads, so a test sets the ones it relies on before
 * opening a scene.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FightTests : SceneTest
{
    /// <summary>
    /// Counts each ItemInRange and ItemOutOfRange message it receives; the stub's method lookup
    /// includes private methods, so these are reached.
    /// </summary>
    class Receiver : MonoBehaviour
    {
        public int inRange, outOfRange;
        void ItemInRange(GameObject item) { inRange++; }
        void ItemOutOfRange(GameObject item) { outOfRange++; }
    }

    /// <summary>
    /// Setting Superheros to 1 makes an opponent spawn, which NoOpponentSpawnsWithoutAChosenSide
    /// shows does not happen without a side.
    /// </summary>
    static enemyDisableAccess Fight(float seconds = 0)
    {
        PlayerPrefs.SetInt("Superheros", 1);
        Open("Game");
        Engine.Run(seconds);
        return Find<enemyDisableAccess>("UI");
    }

    /// <summary>
    /// Reads the EnemyAI of the current opponent copy, so it needs a fight where an opponent has
    /// spawned.
    /// </summary>
    static bool AIOn { get { return Opponentspawnpoint.Opponent.GetComponent<EnemyAI>().enabled; } }

    [Theory]
    [InlineData("Superheros", "Robot")]
    [InlineData("Robot", "Hero")]
    public void OpponentComesFromTheOtherSideAndBackInARematch(string chosen, string side)
    {
        PlayerPrefs.SetInt(chosen, 1);
        Open("Game");
        // The label drops "(Clone)" and numbers from 1, e.g. choosing Superheros with id 2 shows
        // Robot3.
        Assert.Equal(side + (Opponentspawnpoint.id + 1), Find<Text>("OpponentName").text);
        for (int id = 0; id < 4; id++)
        {
            // Clearing isGameOver and forcing id before each reload checks that the next load
            // spawns exactly that index, e.g. id 3 gives Robot4(Clone).
            Opponentspawnpoint.isGameOver = false;
            Opponentspawnpoint.id = id;
            Open("Game");
            Assert.Equal(side + (id + 1) + "(Clone)", Opponentspawnpoint.Opponent.name);
        }
    }

    [Fact]
    public void NoOpponentSpawnsWithoutAChosenSide()
    {
        Open("Game");
        // FindObjectsOfType sees only scene objects, never the opponent prefabs, so an empty
        // result means no opponent copy exists.
        Assert.Empty(Object.FindObjectsOfType<EnemyAI>());
    }

    [Fact]
    public void FightersStandStillForFiveSeconds()
    {
        // 4.9 s is Math.Round(294) frames, just short of the 300 frames in five seconds; the later
        // 0.2 s adds 12 frames and crosses the mark.
        Fight(4.9f);
        PlayerMovement movement = PlayerSpawnPoint_627.instance.player.GetComponent<PlayerMovement>();
        Assert.False(movement.enabled || AIOn);
        Engine.Run(0.2f);
        Assert.True(movement.enabled && AIOn);
    }

    [Fact]
    public void PauseStopsTheAIsAndResumeStartsThem()
    {
        // 5.1 s gets past the freeze, so the AI is on before the pause.
        enemyDisableAccess ui = Fight(5.1f);
        ui.onClickPause();
        Assert.True(On("PausePanel") && !AIOn);
        ui.onClickResume();
        Assert.True(!On("PausePanel") && AIOn);
    }

    [Fact]
    public void ContinueSwapsInThePickedFighterOnly()
    {
        enemyDisableAccess ui = Fight(5.1f);
        GameObject first = PlayerSpawnPoint_627.instance.player;
        ui.SelectPlayerOnRuntime();
        Assert.True(On("PlayerSelectPanel") && !AIOn);
        ui.onClickContinue();
        // Continuing without a pick keeps the very same spawned fighter.
        Assert.Same(first, PlayerSpawnPoint_627.instance.player);
        Assert.True(!On("PlayerSelectPanel") && AIOn);
        ui.SelectPlayerOnRuntime();
        Find<GlobalPlayerData>("PlayerSelectPanel").SelectPlayer(1);
        ui.onClickContinue();
        // Picking index 1 and continuing destroys the first copy, so its implicit bool turns
        // false, and spawns Fighter2(Clone).
        Assert.True(!first && PlayerSpawnPoint_627.instance.player.name == "Fighter2(Clone)");
        Assert.True(!On("PlayerSelectPanel") && AIOn);
    }

    [Fact]
    public void RestartReloadsTheSameFightAndShowsTheRound()
    {
        enemyDisableAccess ui = Fight();
        ui.onClickPause();
        ui.onClickRestart();
        // 0.6 s after the restart, neither the pause panel nor the round text is on; RoundText
        // only appears after two more seconds.
        Engine.Run(0.6f);
        Assert.False(On("PausePanel") || On("RoundText"));
        Assert.False(Opponentspawnpoint.isGameOver);
        Engine.Run(2);
        Assert.True(On("RoundText"));
    }

    [Fact]
    public void NextLoadsTheGameAfterRateUsAndHomeTheMainMenu()
    {
        Fight().next();
        // The store stub only prints the rate-us request, so the test looks for that text in log.
        Assert.Contains("rate-us page", log.ToString());
        // LoadScene only records the pending scene; this frame runs the load.
        Engine.Frame();
        Assert.Equal("Game", Loaded);
        Find<enemyDisableAccess>("UI").onClickHome();
        Engine.Run(0.6f);
        Assert.Equal("Main_Menu_Scene", Loaded);
    }

    [Fact]
    public void CameraButtonSwitchesTheCameras()
    {
        enemyDisableAccess ui = Fight();
        ui.camera();
        // Camera1 starts on and Camera2 off, so each call swaps the pair.
        Assert.Equal((false, true), (On("Camera1"), On("Camera2")));
        ui.camera();
        Assert.Equal((true, false), (On("Camera1"), On("Camera2")));
    }

    [Fact]
    public void PlayerTogglesTheLampAndOthersDoNot()
    {
        Fight();
        GameObject lightSwitch = GameObject.Find("LightSwitch");
        Collider player = PlayerSpawnPoint_627.instance.player.GetComponent<Collider>();
        // The switch's own collider changes nothing, and the player's two entries turn the lamp on
        // and then off again; the fourth entry below turns it on.
        foreach (Collider col in new[] { lightSwitch.GetComponent<Collider>(), player, player })
            lightSwitch.SendMessage("OnTriggerEnter", col, SendMessageOptions.DontRequireReceiver);
        Assert.False(On("Lamp"));
        lightSwitch.SendMessage("OnTriggerEnter", player, SendMessageOptions.DontRequireReceiver);
        Assert.True(On("Lamp"));
    }

    [Fact]
    public void MissionCountsDownToACommercialEvery174Seconds()
    {
        Fight();
        startmission mission = Find<startmission>("Mission");
        Text text = Find<Text>("ComercialText");
        mission.StartMission();
        Assert.True(!On("MissionDialog") && On("PauseButton") && On("GameControls") && On("GameUI"));
        // Stopping 0.1 s short of 174 s leaves the text hidden; the loop then runs at most one
        // more second until a six-second countdown appears.
        Engine.Run(173.9f);
        Assert.False(text.enabled);
        for (int i = 0; i < 60 && text.text == ""; i++) Engine.Frame();
        Assert.EndsWith("00:06", text.text);
        Engine.Run(6.1f);
        Assert.True(On("ComercialPanel") && !On("GameControls"));
        mission.onResumeComercial();
        Assert.False(On("ComercialPanel") || text.enabled);
        // After resuming, the next commercial again comes 174 s later, with 0.2 s bracketing the
        // deadline.
        Engine.Run(173.9f);
        Assert.False(text.enabled);
        Engine.Run(0.2f);
        Assert.True(text.enabled);
    }

    [Fact]
    public void WeaponPickupTellsTheEnemyOnceAndEquipsTheWeapon()
    {
        Fight();
        weaponPick2 pickup = Find<weaponPick2>("WeaponPickup");
        pickup.enemy = new GameObject("Enemy");
        Receiver receiver = pickup.enemy.AddComponent<Receiver>();
        // The enemy moves far (x = 5), near (x = 0.5), then far again; one message of each kind
        // shows that the pickup reports only changes, not every frame.
        foreach (float x in new[] { 5f, 0.5f, 5f })
        {
            pickup.enemy.transform.position = new Vector3 { x = x };
            Engine.Run(0.1f);
        }
        Assert.Equal((1, 1), (receiver.inRange, receiver.outOfRange));
        pickup.OnPickup(PlayerSpawnPoint_627.instance.player);
        // Picking up spawns a copy of the effect and deactivates the pickup itself.
        Assert.True(On("PickupEffect(Clone)") && !On("WeaponPickup"));
        Assert.Same(PlayerSpawnPoint_627.instance.player, pickup.weapon.damageObject.inflictor);
        Assert.Equal("Sword(Clone)", pickup.weapon.playerHandPrefab.name);
        // The sword copy is parented to the Hand transform set up in the layout.
        Assert.Same(GameObject.Find("Hand").transform, pickup.weapon.playerHandPrefab.transform.parent);
    }

    [Fact]
    public void SceneStartClearsTheDestroyControllerFlags()
    {
        // Both flags are true beforehand, so seeing them false afterwards proves that the scene
        // start reset them.
        DestroyController.endSlowMotion = DestroyController.canPlayerAttack = true;
        Fight();
        Assert.False(DestroyController.endSlowMotion || DestroyController.canPlayerAttack);
    }
}
