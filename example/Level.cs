using MoreMountains.CorgiEngine;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One "Game" level built from the game's classes, as the scene would hold them, without sprites.
/// </summary>
public class Level
{
    public GameObject ui = new GameObject("UI");
    public GameObject player = new GameObject("Player") { tag = "Player", layer = LayerMask.NameToLayer("Player") };
    public GameObject ground = new GameObject("Ground") { layer = LayerMask.NameToLayer("Platforms") };
    public GameObject zombie = new GameObject("Zombie");
    public GameObject bomber = new GameObject("ZombieBomber");
    public GameObject bomb = new GameObject("Bomb") { tag = "Bullet" };
    public GameObject strike = new GameObject("Strike") { tag = "Effect" };
    public GameObject overlay = new GameObject("FirstRunOverlay");
    public UIManager manager;

    public Level()
    {
        ui.AddComponent<Animator>();
        manager = ui.AddComponent<UIManager>();
        manager.heart1 = new GameObject("Heart1");
        manager.heart2 = new GameObject("Heart2");
        manager.heart3 = new GameObject("Heart3");
        manager.heart4 = new GameObject("Heart4");
        manager.shield = Hidden("Shield");
        manager.shoes = Hidden("Shoes");
        manager.coinText = new GameObject("CoinText").AddComponent<Text>();
        manager.levelText = new GameObject("LevelText").AddComponent<Text>();
        manager.tutorialText = Hidden("TutorialText").AddComponent<Text>();
        manager.Fader = new GameObject("Fader").AddComponent<Image>();
        manager.Fader.color = new Color(0f, 0f, 0f, 1f);

        new GameObject("GameManager").AddComponent<GameManager>();
        GameObject audio = new GameObject("AudioManager");
        audio.AddComponent<AudioSource>();
        audio.AddComponent<AudioManager>().click = new AudioClip { name = "click" };
        new GameObject("XinC").AddComponent<XinC>().xinshoujc = overlay;

        player.transform.position = new Vector3(0f, 1f, 0f);
        player.AddComponent<BoxCollider2D>();
        player.AddComponent<PlayerHealth>();
        ground.AddComponent<BoxCollider2D>().size = new Vector2(10f, 1f);

        zombie.transform.position = new Vector3(-3f, 1f, 0f);
        zombie.AddComponent<CorgiController>();
        zombie.AddComponent<BoxCollider2D>();
        SimpleZombie patrol = zombie.AddComponent<SimpleZombie>();
        patrol.Speed = 2f;
        patrol.AvoidFalling = true;

        strike.SetActive(false);
        bomb.SetActive(false);
        bomb.AddComponent<BoxCollider2D>().size = new Vector2(0.3f, 0.3f);
        BulletArrow arrow = bomb.AddComponent<BulletArrow>();
        arrow.speed = 4f;
        arrow.strikeEffect = strike;

        bomber.transform.position = new Vector3(4f, 0.8f, 0f);
        ZombieBomber thrower = bomber.AddComponent<ZombieBomber>();
        thrower._direction = -1f;
        thrower.lenghtCheck = 6f;
        thrower.coolDown = 2f;
        thrower.bomb = bomb;
        thrower.firePos = new GameObject("FirePos").transform;
        thrower.firePos.position = new Vector3(4f, 1.5f, 0f);

        GameObject zone = new GameObject("TutorialZone");
        zone.transform.position = player.transform.position;
        zone.AddComponent<BoxCollider2D>().size = new Vector2(2f, 2f);
        zone.AddComponent<Tutorial>()._index = 1;
    }

    static GameObject Hidden(string name)
    {
        GameObject hidden = new GameObject(name);
        hidden.SetActive(false);
        return hidden;
    }
}
