// Stand-in for the Unity engine (UnityEngine): renderers that draw nothing, the animator, colliders;
// Raycast finds the nearest sphere collider on the ray.
using System;
using System.Collections.Generic;

namespace UnityEngine;

public class Material : Object { }

public class Sprite : Object { }

public class Renderer : Component
{
    public bool enabled = true;
    public Material material;
}

public class LineRenderer : Renderer
{
    readonly Vector3 [] positions = new Vector3 [2];

    public void SetPosition (int index, Vector3 position) => positions [index] = position;
    public Vector3 GetPosition (int index) => positions [index];
}

public class Animator : Behaviour
{
    readonly Dictionary<string, bool> bools = new ();
    string state = "";

    public void SetBool (string name, bool value) => bools [name] = value;
    public bool GetBool (string name) => bools.TryGetValue (name, out var value) && value;
    public void Play (string stateName) => state = stateName;
    public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layerIndex) => new () { state = state };
}

public struct AnimatorStateInfo
{
    internal string state;

    public bool IsName (string name) => state == name;
}

public class Collider : Component { }

public class SphereCollider : Collider
{
    public float radius = 0.5f;
}

public struct RaycastHit
{
    public Vector3 point, normal;
    public Collider collider;
    public Transform transform => collider.transform;
}

public static class Physics
{
    public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
    {
        hitInfo = default;
        direction = direction.normalized;
        foreach (var sphere in PlayerLoop.Components<SphereCollider> ()) {
            var toCenter = sphere.transform.position - origin;
            var along = Vector3.Dot (toCenter, direction);
            var square = sphere.radius * sphere.radius - Vector3.Dot (toCenter, toCenter) + along * along;
            var distance = along - MathF.Sqrt (square);
            if ((layerMask & 1 << sphere.gameObject.layer) != 0 && square >= 0 && distance >= 0 && distance <= maxDistance) {
                maxDistance = distance;
                hitInfo.point = origin + direction * distance;
                hitInfo.normal = (hitInfo.point - sphere.transform.position).normalized;
                hitInfo.collider = sphere;
            }
        }
        return hitInfo.collider != null;
    }
}
