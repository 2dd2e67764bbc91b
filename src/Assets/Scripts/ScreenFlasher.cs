using UnityEngine;
using UnityEngine.UI;

public class ScreenFlasher : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	} // end of void Start ()

    // Update is called once per frame
    void Update () {
	
	} // end of void Update ()

    /// <summary>
    /// Called by name through SendMessage; needs an Image on this object.
    /// </summary>
    void Flash() {
        var image = GetComponent<Image>();

        image.enabled = true;
        // Snap to fully opaque at once, then fade out over three seconds.
        image.CrossFadeAlpha(1, 0, false);
        image.CrossFadeAlpha(0, 3, false);

    } // end of void Flash()

} // end of class ScreenFlasher : MonoBehaviour
