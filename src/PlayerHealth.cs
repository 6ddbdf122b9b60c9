using UnityEngine;
using MoreMountains.CorgiEngine;

public class PlayerHealth : MonoBehaviour, CanTakeDamage
{
    // Four hearts, the most UIManager.SetLife shows.
    public int life = 4;
    public bool isUseShield;

    void Start()
    {
        // Item_2 is the shield item whose icon UIManager shows.
        isUseShield = PlayerPrefs.GetInt("Item_2") == 1;
        UIManager._instance.SetLife(life);
    }

    /// <summary>
    /// Lowers life, never below 0; the game is over once, when life reaches 0.
    /// </summary>
    public void TakeDamage(int damage)
    {
        if (life == 0)
        {
            return;
        }
        life = Mathf.Max(life - damage, 0);
        UIManager._instance.SetLife(life);
        if (life == 0)
        {
            UIManager._instance.ShowGameOver();
        }
    }

    public void TakeDamage(int damage, GameObject instigator)
    {
        TakeDamage(damage);
    }
}
