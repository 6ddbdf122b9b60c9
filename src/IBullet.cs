/*
 * Contract for projectiles that take a damage value and are fired toward a world position.
 */
using UnityEngine;



    public interface IBullet
    {
        void SetDamage(int damage);
        void Fire(Vector3 target);
    }
