/*
 * Puts this object's particle renderer at a fixed sorting order and decides what happens when the
 * object is disabled. By default the object is destroyed; if removal is off and hiding is on, its
 * particles are stopped and cleared instead.
 */
using System;
using UnityEngine;

public class ParticleController : MonoBehaviour
{
    [SerializeField]
    private LayerPosition currentLayer = LayerPosition.baseLayerHigher;
    public bool hideWhenDisable = false;
    public bool removeWhenDisable = true;

    private void Awake()
    {
        ParticleSystem particles = base.gameObject.GetComponent<ParticleSystem>();
        // The enum's number is the sorting order: the default baseLayerHigher gives 1 and UILayer
        // gives 8.
        particles.GetComponent<Renderer>().sortingOrder = (int) this.currentLayer;
    }

    private void OnDisable()
    {
        ParticleSystem particles = base.gameObject.GetComponent<ParticleSystem>();
        if (this.removeWhenDisable)
        {
            UnityEngine.Object.Destroy(base.gameObject);
        }
        else if (this.hideWhenDisable)
        {
            particles.Stop(true);
            particles.playOnAwake = false;
            particles.enableEmission = false;
            particles.Clear();
        }
    }

    public enum LayerPosition
    {
        UILayer = 8,
        baseLayer = 0,
        baseLayerHigher = 1,
        baseLayerTheHighest = 2,
        inventoryLayer = 6,
        inventoryLayerHigher = 7,
        popUpLayer = 3,
        popUpLayerHigher = 4,
        popUpLayerTheHighest = 5
    }
}
