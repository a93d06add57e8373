// Stand-in for the Unity engine, not Unity itself: the built-in components that the scripts use, box colliders
// and Physics.Raycast over them, a perspective camera, materials and sprites.
using System;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger;
    }

    /// <summary>An axis-aligned box about the object's position: size times localScale.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);

        internal (Vector3 min, Vector3 max) Bounds()
        {
            var scale = transform.localScale;
            // Only localScale and position are used here. Unity's BoxCollider also has a center
            // offset and turns with the object's rotation.
            var half = new Vector3(MathF.Abs(size.x * scale.x), MathF.Abs(size.y * scale.y), MathF.Abs(size.z * scale.z)) * 0.5f;
            return (transform.position - half, transform.position + half);
        }

        internal bool Overlaps(BoxCollider other)
        {
            var (a, b) = (Bounds(), other.Bounds());
            return a.min.x < b.max.x && b.min.x < a.max.x && a.min.y < b.max.y && b.min.y < a.max.y && a.min.z < b.max.z && b.min.z < a.max.z;
        }
    }

    public class Collision
    {
        public Collider collider;
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public struct Ray
    {
    }

    public static class Physics
    {
        /// <summary>The nearest box that the ray enters within maxDistance; not one that it starts inside.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            var o = origin.N();
            var d = System.Numerics.Vector3.Normalize(direction.N());
            foreach (var collider in Engine.Colliders())
            {
                var (min, max) = collider.Bounds();
                float near = float.NegativeInfinity, far = float.PositiveInfinity;
                for (int k = 0; k < 3; k++)
                {
                    float t1 = (min.N()[k] - o[k]) / d[k], t2 = (max.N()[k] - o[k]) / d[k];
                    near = MathF.Max(near, MathF.Min(t1, t2));
                    far = MathF.Min(far, MathF.Max(t1, t2));
                }
                if (near >= 0 && near <= far && near <= maxDistance)
                {
                    maxDistance = near;
                    hitInfo.collider = collider;
                }
            }
            return hitInfo.collider != null;
        }
    }

    public class Animation : Behaviour
    {
        string playing;

        public bool Play(string animation)
        {
            playing = animation;
            // Any name returns true and stays "playing" for good here. Unity's Animation.Play
            // returns false when no clip of that name exists, and IsPlaying ends when the clip
            // finishes.
            return true;
        }

        public bool IsPlaying(string name) => playing == name;
    }

    /// <summary>Perspective, field of view 60, over Screen.width by Screen.height.</summary>
    public class Camera : Behaviour
    {
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float halfHeight = position.z * MathF.Tan(MathF.PI / 6), halfWidth = halfHeight * Screen.width / Screen.height;
            var local = new Vector3((position.x / Screen.width * 2 - 1) * halfWidth, (position.y / Screen.height * 2 - 1) * halfHeight, position.z);
            return transform.position + transform.TransformDirection(local);
        }
    }

    public class Texture : Object
    {
    }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class SpriteRenderer : Component
    {
        public Color color = new Color(1, 1, 1, 1);
    }
}
