using UnityEngine;

/// <summary>
/// The bomber's bomb: it flies as a Bullet and hurts the player as a ZombieBullet does.
/// </summary>
public class BulletArrow : ZombieBullet
{
}
