using UnityEngine;

public class SetMaterialColor : MonoBehaviour {

    // Use this for initialization
    void Start () {

        // Shared material, so this resets the color on every renderer that uses it.
        GetComponent<Renderer> ().sharedMaterial.color = Color.white;
      
	} // end of void Start ()

    // Update is called once per frame
    void Update () {
	
	} // end of void Update ()

} // end of class SetMaterialColor : MonoBehaviour
