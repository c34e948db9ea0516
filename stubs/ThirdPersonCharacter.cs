// Stand-in for the standard-assets third-person character: each action plays its animation state.
using UnityEngine;

namespace UnityStandardAssets.Characters.ThirdPerson;

public class ThirdPersonCharacter : MonoBehaviour
{
    public void Punching () => GetComponent<Animator> ().Play ("Punching");
    public void ComboAction () => GetComponent<Animator> ().Play ("ComboAction");
    public void jumping () => GetComponent<Animator> ().Play ("jumping");
    public void SpiderSwing () => GetComponent<Animator> ().Play ("SpiderSwing");
}
