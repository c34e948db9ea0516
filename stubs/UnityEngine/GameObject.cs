// Stand-in for the Unity engine (UnityEngine): game objects, which join the scene, and transforms.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class GameObject : Object
{
    public string tag = "Untagged";
    public int layer;
    bool active = true;
    internal readonly List<Component> components = new ();
    public Transform transform { get; }

    public GameObject (string name)
    {
        this.name = name;
        transform = AddComponent<Transform> ();
        PlayerLoop.objects.Add (this);
    }

    public bool activeSelf => active;
    public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

    public void SetActive (bool value)
    {
        var awake = Tree ().SelectMany (o => o.components).OfType<MonoBehaviour> ().Where (b => b.awoken).Select (b => (b, b.gameObject.activeInHierarchy)).ToList ();
        active = value;
        foreach (var (script, was) in awake)
            if (was != script.gameObject.activeInHierarchy) script.Send (was ? "OnDisable" : "OnEnable");
    }

    public T GetComponent<T> () => components.OfType<T> ().FirstOrDefault ();

    public T AddComponent<T> () where T : Component, new ()
    {
        var component = new T { gameObject = this };
        components.Add (component);
        return component;
    }

    public bool CompareTag (string tag) => this.tag == tag;

    public void SendMessage (string methodName, object value)
    {
        foreach (var script in components.OfType<MonoBehaviour> ().ToList ()) script.Send (methodName, value);
    }

    public static GameObject FindGameObjectWithTag (string tag) => PlayerLoop.objects.Find (o => o.activeInHierarchy && o.tag == tag);

    IEnumerable<GameObject> Tree () => transform.children.SelectMany (c => c.gameObject.Tree ()).Prepend (this);

    internal GameObject Clone (Transform parent)
    {
        var clone = new GameObject (parent == null ? name + "(Clone)" : name) { tag = tag, layer = layer, active = active };
        clone.transform.SetParent (parent);
        clone.transform.localPosition = transform.localPosition;
        clone.transform.rotation = transform.rotation;
        foreach (var component in components.Skip (1)) {
            var copy = component.Copy ();
            copy.gameObject = clone;
            clone.components.Add (copy);
        }
        foreach (var child in transform.children) child.gameObject.Clone (clone.transform);
        return clone;
    }

    internal override void Unload ()
    {
        foreach (var o in Tree ().ToList ()) {
            o.destroyed = true;
            o.components.ForEach (c => c.destroyed = true);
            PlayerLoop.objects.Remove (o);
        }
        transform.SetParent (null);
    }
}

public class Transform : Component
{
    internal readonly List<Transform> children = new ();
    public Transform parent { get; private set; }
    public Vector3 localPosition;
    public Quaternion rotation = Quaternion.identity;

    public Vector3 position {
        get => parent == null ? localPosition : parent.position + localPosition;
        set => localPosition = parent == null ? value : value - parent.position;
    }

    public Transform GetChild (int index) => children [index];

    public void SetParent (Transform newParent)
    {
        var at = position;
        parent?.children.Remove (this);
        parent = newParent;
        newParent?.children.Add (this);
        position = at;
    }
}
