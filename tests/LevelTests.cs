using System;
using MoreMountains.CorgiEngine;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LevelTests
{
    // The example's level, from a cleared scene, cleared PlayerPrefs, no ads asked and a time scale of 1.
    static Level Fresh()
    {
        Application.LoadLevel("Test");
        PlayerPrefs.DeleteAll();
        SDKA.Requests.Clear();
        Time.timeScale = 1f;
        return new Level();
    }

    static void Run(float seconds)
    {
        for (int frame = 0; frame < Math.Round(seconds * 10); frame++)
            Engine.Frame(0.1f);
    }

    static bool[] Hearts(UIManager ui) => new[] { ui.heart1.activeSelf, ui.heart2.activeSelf, ui.heart3.activeSelf, ui.heart4.activeSelf };

    class BombCounter : MonoBehaviour
    {
        public static int thrown;
        void Start() { thrown++; }
    }

    [Fact]
    public void ZombiePatrolsAndTurnsAtWallsAndEdges()
    {
        Level level = Fresh();
        Transform zombie = level.zombie.transform;
        CorgiController controller = level.zombie.GetComponent<CorgiController>();
        Run(0.1f);
        float start = zombie.position.x;
        Run(0.5f);
        Assert.Equal(start + 1f, zombie.position.x, 0.001f);

        controller.State.IsCollidingLeft = true;
        Run(0.1f);
        Assert.Equal(1f, zombie.localScale.x);
        controller.State.IsCollidingLeft = false;
        controller.State.IsCollidingRight = true;
        Run(0.5f);
        Assert.Equal(-1f, zombie.localScale.x);
        controller.State.IsCollidingRight = false;

        GameObject bridge = new GameObject("OneWayBridge") { layer = LayerMask.NameToLayer("OneWayPlatforms") };
        bridge.transform.position = new Vector3(10f, 0f, 0f);
        bridge.AddComponent<BoxCollider2D>().size = new Vector2(10f, 1f);
        float farthest = 0f;
        for (int frame = 0; frame < 150; frame++)
        {
            Engine.Frame(0.1f);
            Assert.InRange(zombie.position.x, -5f, 15f);
            farthest = Math.Max(farthest, zombie.position.x);
        }
        Assert.True(farthest > 10f);
    }

    [Fact]
    public void BomberFacesThePlayerAndThrowsEveryCoolDown()
    {
        Level level = Fresh();
        level.zombie.SetActive(false);
        level.bomb.GetComponent<BulletArrow>().speed = 0f;
        level.bomb.AddComponent<BombCounter>();
        BombCounter.thrown = 0;
        Transform bomber = level.bomber.transform;
        bomber.localScale = new Vector3(-1f, 1f, 1f);
        level.bomber.GetComponent<ZombieBomber>()._direction = 1f;
        level.player.transform.position = new Vector3(-20f, 1f, 0f);
        Run(3f);
        Assert.Equal((1f, 1f), (bomber.localScale.x, bomber.localScale.y));
        Assert.Equal(0, BombCounter.thrown);

        level.player.transform.position = new Vector3(1f, 1f, 0f);
        Run(0.1f);
        Assert.Equal((-1f, 1f), (bomber.localScale.x, bomber.localScale.y));
        Run(1.7f);
        Assert.Equal(0, BombCounter.thrown);
        Run(0.4f);
        Assert.Equal(1, BombCounter.thrown);
        Run(2f);
        Assert.Equal(2, BombCounter.thrown);

        level.player.transform.position = new Vector3(8f, 1f, 0f);
        Run(0.1f);
        Assert.Equal(1f, bomber.localScale.x);
    }

    [Fact]
    public void BombCostsAHeartUnlessTheShieldIsOn()
    {
        foreach (bool shield in new[] { false, true })
        {
            Level level = Fresh();
            PlayerPrefs.SetInt("Item_2", shield ? 1 : 0);
            Run(3.5f);
            Assert.Equal(shield ? 4 : 3, level.player.GetComponent<PlayerHealth>().life);
            Assert.Equal((shield, shield), (level.manager.heart4.activeSelf, level.manager.shield.activeSelf));
            Assert.NotNull(GameObject.FindGameObjectWithTag("Effect"));
            Assert.Null(GameObject.FindGameObjectWithTag("Bullet"));
        }
    }

    [Fact]
    public void BulletDealsTheDamageSetThroughIBullet()
    {
        Level level = Fresh();
        GameObject shot = new GameObject("Shot") { tag = "Bullet" };
        shot.AddComponent<BoxCollider2D>();
        shot.AddComponent<Bullet>().speed = 5f;
        shot.GetComponent<Bullet>().strikeEffect = level.strike;
        IBullet fired = shot.GetComponent<IBullet>();
        fired.SetDamage(2);
        fired.Fire(level.player.transform.position);
        Run(1.5f);
        Assert.Equal(2, level.player.GetComponent<PlayerHealth>().life);
        Assert.NotNull(GameObject.FindGameObjectWithTag("Effect"));
        Assert.Null(GameObject.FindGameObjectWithTag("Bullet"));
    }

    [Fact]
    public void HeartsFollowLifeAndGameOverComesASecondAfterTheAd()
    {
        Level level = Fresh();
        UIManager ui = level.manager;
        PlayerHealth health = level.player.GetComponent<PlayerHealth>();
        Animator panels = level.ui.GetComponent<Animator>();
        for (int item = 0; item < 3; item++)
            PlayerPrefs.SetInt("Item_" + item, 1);
        Run(0.1f);
        Assert.Equal(new[] { true, true, true, true }, Hearts(ui));
        GameManager._instance.coin = 9;
        health.TakeDamage(1);
        ui.SetLife(5);
        Assert.Equal(new[] { true, true, true, false }, Hearts(ui));

        health.TakeDamage(5);
        health.TakeDamage(1);
        Assert.Equal(0, health.life);
        Assert.Equal(new[] { false, false, false, false }, Hearts(ui));
        Assert.Equal(new[] { 6 }, SDKA.Requests);
        Run(0.9f);
        Assert.False(panels.GetBool("GameOver"));
        Run(0.2f);
        Assert.Equal((true, 9, 0), (panels.GetBool("GameOver"), PlayerPrefs.GetInt("Coin"),
            PlayerPrefs.GetInt("Item_0") + PlayerPrefs.GetInt("Item_1") + PlayerPrefs.GetInt("Item_2")));
    }

    [Fact]
    public void LevelClearUnlocksTheNextLevelAndSavesCoins()
    {
        Level level = Fresh();
        Animator panels = level.ui.GetComponent<Animator>();
        PlayerPrefs.SetInt("CurrentLevel", 3);
        Run(0.1f);
        GameManager._instance.coin = 7;
        level.manager.ShowLevelClear();
        Assert.Equal((true, 1, 7), (panels.GetBool("LevelClear"), PlayerPrefs.GetInt("Level4"), PlayerPrefs.GetInt("Coin")));

        PlayerPrefs.SetInt("Level4", 0);
        panels.SetBool("LevelClear", false);
        GameManager._instance.coin = 8;
        level.manager.ShowLevelClearDelay();
        Assert.Equal(new[] { 5 }, SDKA.Requests);
        Run(4.9f);
        Assert.Equal((false, 0), (panels.GetBool("LevelClear"), PlayerPrefs.GetInt("Level4")));
        Run(0.2f);
        Assert.Equal((true, 1, 8), (panels.GetBool("LevelClear"), PlayerPrefs.GetInt("Level4"), PlayerPrefs.GetInt("Coin")));
    }

    [Fact]
    public void MenusPauseResumeAndLoadLevels()
    {
        Level level = Fresh();
        Run(0.1f);
        UIManager ui = level.manager;
        Animator panels = level.ui.GetComponent<Animator>();
        ui.ShowPauseGame();
        ui.StopTimer();
        Assert.Equal((true, 0f), (panels.GetBool("Pause"), Time.timeScale));
        ui.Resume();
        Assert.Equal((false, 1f), (panels.GetBool("Pause"), Time.timeScale));

        ui.StopTimer();
        ui.Restart();
        Assert.Equal((1f, "Game"), (Time.timeScale, Application.loadedLevelName));
        ui.StopTimer();
        ui.Back();
        Assert.Equal((1f, "Home"), (Time.timeScale, Application.loadedLevelName));
        PlayerPrefs.SetInt("CurrentLevel", 2);
        ui.StopTimer();
        ui.NextLevel();
        Assert.Equal((1f, "Game", 3), (Time.timeScale, Application.loadedLevelName, PlayerPrefs.GetInt("CurrentLevel")));
    }

    [Fact]
    public void HudShowsSavedCoinsLevelAndItems()
    {
        Level level = Fresh();
        PlayerPrefs.SetInt("Coin", 12);
        PlayerPrefs.SetInt("CurrentLevel", 2);
        PlayerPrefs.SetInt("Item_1", 1);
        Run(0.1f);
        Assert.Equal("12", level.manager.coinText.text);
        Assert.Equal("关卡 2", level.manager.levelText.text);
        Assert.Equal((true, false), (level.manager.shoes.activeSelf, level.manager.shield.activeSelf));
    }

    [Fact]
    public void FaderFadesOutAtTheStartAndInWhenAsked()
    {
        Level level = Fresh();
        Image fader = level.manager.Fader;
        Run(1f);
        Assert.InRange(fader.color.a, 0.4f, 0.6f);
        Run(1.2f);
        Assert.Equal(0f, fader.color.a);
        level.manager.FaderOn(true, 1f);
        Run(1.2f);
        Assert.Equal(1f, fader.color.a);
    }

    [Fact]
    public void TutorialZoneShowsItsHintToThePlayerOnly()
    {
        Level level = Fresh();
        GameObject hint = level.manager.tutorialText.gameObject;
        level.player.transform.position = new Vector3(-20f, 1f, 0f);
        level.zombie.transform.position = new Vector3(0f, 1f, 0f);
        Run(0.1f);
        Assert.False(hint.activeSelf);

        level.player.transform.position = new Vector3(0f, 1f, 0f);
        Run(0.1f);
        Assert.True(hint.activeSelf);
        Assert.Equal("击败敌人并收集硬币获得更多金钱", level.manager.tutorialText.text);
        level.player.transform.position = new Vector3(-20f, 1f, 0f);
        Run(0.1f);
        Assert.False(hint.activeSelf);
    }

    [Fact]
    public void FirstRunOverlayAsksAnAdAndHidesThenStaysHidden()
    {
        Level level = Fresh();
        Run(1.5f);
        Assert.Equal((true, 0), (level.overlay.activeSelf, SDKA.Requests.Count));
        Run(0.2f);
        Assert.Equal(new[] { 1 }, SDKA.Requests);
        Run(1.5f);
        Assert.False(level.overlay.activeSelf);

        Application.LoadLevel("Game");
        Level next = new Level();
        Run(4f);
        Assert.Equal((false, 1), (next.overlay.activeSelf, SDKA.Requests.Count));
    }
}
