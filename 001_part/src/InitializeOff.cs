/*
 * On Awake, optionally hides this object's renderer, then tints its material with StartingColor.
 */
using UnityEngine;

public class InitializeOff : MonoBehaviour {
    public Color StartingColor;
    public bool StartRendererOff = true;

    void Awake () {
        if (StartRendererOff)
            renderer.enabled = false;
        // Both color properties are set so whichever one the material's shader uses receives
        // StartingColor.
        renderer.material.SetColor("_TintColor", StartingColor);
        renderer.material.SetColor("_Color", StartingColor);
    }
}
