// Stand-in for the Unity engine's UI and events (UnityEngine.UI, UnityEngine.Events): images and
// buttons draw nothing; a click is onClick.Invoke().
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction ();

    public class UnityEvent
    {
        UnityAction calls;

        public void AddListener (UnityAction call) => calls += call;
        public void Invoke () => calls?.Invoke ();
    }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Color color = new (1, 1, 1);
        public float fillAmount = 1;
        public Sprite overrideSprite;
    }

    public class Button : MonoBehaviour
    {
        public UnityEvent onClick = new ();
    }
}
