/*
 * Drives the in-game HUD: heart icons, shield and shoes icons, coin and level labels, a tutorial
 * label and a full-screen fade image. Awake publishes the component as the static _instance, so
 * other scripts such as Tutorial can reach it. Game-over, level-clear and pause screens are
 * switched by Animator bools, sometimes after a coroutine delay. Ending a level also saves coins
 * and clears the item flags. Every scene-loading button first resets Time.timeScale to 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using MoreMountains.Tools;
public class UIManager : MonoBehaviour
{
    public GameObject heart1;
    public GameObject heart2;
    public GameObject heart3;
    public GameObject heart4;
    public GameObject shield;
    public GameObject shoes;
    public static UIManager _instance;

    public Text coinText;
    public Text levelText;

    private Animator _animator;
    public Image Fader;
    public Text tutorialText;

    private void Awake()
    {
        // The last UIManager to wake overwrites this reference.
        _instance = this;
        // Awake runs before Start, so the screen begins fading to transparent over 2 seconds
        // before the item icons are set.
        FaderOn(false, 2f);
    }
    // Start is called before the first frame update
    void Start()
    {
        _animator = GetComponent<Animator>();
        // GetInt returns 0 for a missing key, so an icon is only switched on when its flag was
        // saved as 1.
        int _item1 = PlayerPrefs.GetInt("Item_1");
        int _item2 = PlayerPrefs.GetInt("Item_2");
        
        if(_item1 == 1)
        {
            shoes.SetActive(true);
        }
        if (_item2 == 1)
        {
            shield.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Refreshes the coin label every frame from GameManager, and therefore also logs every
        // frame.
        SetCoin();
    }
    public void ShowGameOver()
    {
        // WaitForSeconds uses scaled time, so the 1-second delay never ends while Time.timeScale
        // is 0.
        StartCoroutine(IEShowGameOver());
        SDKA.OnShowAd(6);
    }

    IEnumerator IEShowGameOver()
    {
        yield return new WaitForSeconds(1f);
        _animator.SetBool("GameOver", true);
        SaveCoin();
    }

    public void ShowLevelClear()
    {
        _animator.SetBool("LevelClear", true);
        int _level = PlayerPrefs.GetInt("CurrentLevel");
        // Unlocks the next level; for example, CurrentLevel 3 sets "Level4" to 1.
        PlayerPrefs.SetInt("Level" + (_level + 1), 1);
        SaveCoin();
    }
    public void ShowLevelClearDelay()
    {
        StartCoroutine(IEShowLevelClear());
        SDKA.OnShowAd(5);
    }
    IEnumerator IEShowLevelClear()
    {
        // A 5-second scaled-time delay, which also stalls if the timer is stopped.
        yield return new WaitForSeconds(5f);
        _animator.SetBool("LevelClear", true);
        int currentLevel = PlayerPrefs.GetInt("CurrentLevel");
        PlayerPrefs.SetInt("Level" + (currentLevel + 1), 1);
        SaveCoin();
    }

    public void ShowPauseGame()
    {
        AudioManager.Instance.PlayClick();
        _animator.SetBool("Pause", true);
    }

    public void Resume()
    {
        AudioManager.Instance.PlayClick();
        // Time.timeScale persists across pauses and scene loads, so it is restored to 1 before the
        // screen is hidden or a scene loads.
        ResumeTimer();
        _animator.SetBool("Pause", false);
    }

    public void Restart()
    {
        AudioManager.Instance.PlayClick();
        ResumeTimer();
        Application.LoadLevel("Game");
    }

    public void NextLevel()
    {
        ResumeTimer();
        int currentLevel = PlayerPrefs.GetInt("CurrentLevel");
        // CurrentLevel is incremented before the Game scene reloads, so the reload reads the new
        // level.
        PlayerPrefs.SetInt("CurrentLevel", currentLevel+1);
        Application.LoadLevel("Game");
    }
    public void Back()
    {
        AudioManager.Instance.PlayClick();
        ResumeTimer();
        Application.LoadLevel("Home");
    }
    public void SetLife(int _life)
    {
       
            // Shows the first _life hearts; values outside 0 to 4 leave the hearts unchanged.
            switch (_life)
            {
                case 0:
                    heart1.SetActive(false);
                    heart2.SetActive(false);
                    heart3.SetActive(false);
                    heart4.SetActive(false);
                    break;
                case 1:
                    heart1.SetActive(true);
                    heart2.SetActive(false);
                    heart3.SetActive(false);
                    heart4.SetActive(false);
                    break;
                case 2:
                    heart1.SetActive(true);
                    heart2.SetActive(true);
                    heart3.SetActive(false);
                    heart4.SetActive(false);
                    break;
                case 3:
                    heart1.SetActive(true);
                    heart2.SetActive(true);
                    heart3.SetActive(true);
                    heart4.SetActive(false);
                    break;
                case 4:
                    heart1.SetActive(true);
                    heart2.SetActive(true);
                    heart3.SetActive(true);
                    heart4.SetActive(true);
                    break;
            }
    }

    public void SetCoin()
    {
        // Requires GameManager._instance to exist, because this runs from Update.
        coinText.text = GameManager._instance.coin.ToString();
        Debug.Log("setCoin" + coinText.text);
    }

    public void StopTimer()
    {
        Time.timeScale = 0;
    }

    public void ResumeTimer()
    {
        Time.timeScale = 1;
    }

    public void SetLevelText(int level)
    {
        // Sets the label to a fixed prefix followed by the level number.
        levelText.text = "关卡 "+level.ToString();
    }
    void SaveCoin()
    {
        PlayerPrefs.SetInt("Coin", GameManager._instance.coin);
        // The item flags Item_0 to Item_2 are reset to 0 whenever coins are saved, so items bought
        // in the shop last for only one level attempt.
        PlayerPrefs.SetInt("Item_0", 0);
        PlayerPrefs.SetInt("Item_1", 0);
        PlayerPrefs.SetInt("Item_2", 0);
    }


    public void FaderOn(bool state,float duration)
    {
        // if we have a fader, we make it appear
        if (Fader != null)
        {
            // The fader is activated even when fading out, and it stays active afterwards.
            Fader.gameObject.SetActive(true);
            // Fades to opaque black when state is true, and to transparent black when it is false.
            StartCoroutine(MMFade.FadeImage(Fader, duration, new Color(0f,0f,0f,state ? 1f : 0f)));
        }

     }

    public void ShowTutorial(int _index)
    {
        tutorialText.gameObject.SetActive(true);
        // Only indices 1 to 4 set text; any other index shows the label with its previous text.
        switch (_index)
        {
            case 1:
                tutorialText.text = "击败敌人并收集硬币获得更多金钱";
                break;
            case 2:
                tutorialText.text = "用你的金币买新武器和新道具吧。从选择关卡界面进入商城.";
                break;
            case 3:
                tutorialText.text = "恢复满血";
                break;
            case 4:
                tutorialText.text = "按住向下按钮，然后按跳转按钮进入下面通道";
                break;
        }
    }

    public void HideTutorial()
    {
        tutorialText.gameObject.SetActive(false);
    }
}
