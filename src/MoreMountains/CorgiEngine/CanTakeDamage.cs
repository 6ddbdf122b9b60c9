/*
 * Contract for objects that accept a damage amount along with the GameObject that caused it.
 */
using UnityEngine;

namespace MoreMountains.CorgiEngine
{
    public interface CanTakeDamage
    {
        void TakeDamage(int damage, GameObject instigator);
    }
}
