/*
 * Enemy projectile that hits the player for one damage unless the player's shield is in use.
 */
using UnityEngine;

public class ZombieBullet : Bullet
{
    public override void OnTriggerEnter2D(Collider2D col)
    {
        // 检测碰撞对象
        if (col.gameObject.tag == "Player")
        {
            // A shielded player takes no damage, but the bullet still spawns its effect and is
            // destroyed.
            if(col.GetComponent<PlayerHealth>().isUseShield == false)
            {
                col.GetComponent<PlayerHealth>().TakeDamage(1);
            }
            
            Instantiate(strikeEffect, transform.position, transform.rotation);
            Destroy(this.gameObject);
        }
    }
}
