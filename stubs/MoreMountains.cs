// Stand-in for the MoreMountains platformer framework (MoreMountains.CorgiEngine, MoreMountains.Tools):
// only the members the game's scripts call. The controller moves its object along x; walls are
// the framework's physics, so whoever plays the level sets the collision state.
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace MoreMountains.CorgiEngine
{
    public class CorgiController : MonoBehaviour
    {
        public CorgiControllerState State = new CorgiControllerState();
        float _horizontalForce;

        // The speed, in units per second, by which the object moves along x.
        public void SetHorizontalForce(float x) { _horizontalForce = x; }

        void Update()
        {
            transform.position = transform.position + new Vector3(_horizontalForce * Time.deltaTime, 0f, 0f);
        }
    }

    public class CorgiControllerState
    {
        public bool IsCollidingLeft;
        public bool IsCollidingRight;
    }

    public class CheckPoint
    {
    }

    public class CharacterBehavior
    {
    }
}

namespace MoreMountains.Tools
{
    public static class MMDebug
    {
        // The nearest box on the mask's layers within rayDistance; a ray starting inside a box hits it.
        public static RaycastHit2D RayCast(Vector2 rayOriginPoint, Vector2 rayDirection, float rayDistance, int mask, Color color, bool drawGizmo = false)
        {
            float length = (float)Math.Sqrt(rayDirection.x * rayDirection.x + rayDirection.y * rayDirection.y);
            RaycastHit2D nearest = new RaycastHit2D();
            float nearestDistance = rayDistance;
            foreach (Collider2D collider in Engine.Active<Collider2D>())
            {
                if ((mask & (1 << collider.gameObject.layer)) == 0)
                    continue;
                Bounds box = collider.bounds;
                float enter = 0f, exit = nearestDistance;
                Slab(box.center.x - box.size.x / 2 - rayOriginPoint.x, box.size.x, rayDirection.x / length, ref enter, ref exit);
                Slab(box.center.y - box.size.y / 2 - rayOriginPoint.y, box.size.y, rayDirection.y / length, ref enter, ref exit);
                if (enter <= exit)
                {
                    nearest.collider = collider;
                    nearestDistance = enter;
                }
            }
            return nearest;
        }

        // Narrows [enter, exit] to where the ray lies between min and min + size on one axis.
        static void Slab(float min, float size, float direction, ref float enter, ref float exit)
        {
            if (direction == 0f)
            {
                if (min > 0f || min + size < 0f)
                    exit = -1f;
                return;
            }
            float near = min / direction, far = (min + size) / direction;
            enter = Math.Max(enter, Math.Min(near, far));
            exit = Math.Min(exit, Math.Max(near, far));
        }
    }

    public static class MMFade
    {
        // Moves the image's colour to the given colour over the duration, in scaled time.
        public static IEnumerator FadeImage(Image target, float duration, Color color)
        {
            Color start = target.color;
            for (float elapsed = 0f; elapsed < duration; elapsed += Time.deltaTime)
            {
                float t = elapsed / duration;
                target.color = new Color(start.r + (color.r - start.r) * t, start.g + (color.g - start.g) * t,
                    start.b + (color.b - start.b) * t, start.a + (color.a - start.a) * t);
                yield return null;
            }
            target.color = color;
        }
    }
}
