using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static GameManager _instance;
    public int coin;

    private void Awake()
    {
        _instance = this;
        // UIManager.SaveCoin writes this key, so coins carry from one level to the next.
        coin = PlayerPrefs.GetInt("Coin");
    }

    void Start()
    {
        UIManager._instance.SetLevelText(PlayerPrefs.GetInt("CurrentLevel"));
    }
}
