/*
 * Each frame, swaps this object's renderer material to the invisibility material while MyDm
 * reports parking, otherwise to the normal material.
 */
using UnityEngine;

public class Invisbility : MonoBehaviour
{
    public DestinaionManager MyDm;
    public Material MyMaterialforinvisibility;
    public Material NormalColor;
    public Renderer rend;
    void Start()
    {

    }
    void Update()
    {
        // Checked every frame, so the material follows isParking as soon as it changes.
        if (MyDm.isParking)
        {
            gameObject.GetComponent<Renderer>().material = MyMaterialforinvisibility;
        }
        else
        {
            gameObject.GetComponent<Renderer>().material = NormalColor;
        }
    }
}
