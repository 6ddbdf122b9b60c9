using UnityEngine;

namespace MoreMountains.CorgiEngine
{
    /// <summary>
    /// A simple interface to be used on classes that listen to the onPlayerRespawnHere event
    /// </summary>
    public interface IPlayerRespawnListener
    {
        /// <summary>
        /// Called on listeners when the player respawns at the given checkpoint.
        /// </summary>
        void onPlayerRespawnInThisCheckpoint(CheckPoint checkpoint,CharacterBehavior player);
    }
}
