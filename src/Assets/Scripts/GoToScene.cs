using UnityEngine;
 
public class GoToScene : MonoBehaviour {

    // Use this for initialization
    void Start () {
	
	}

    // Update is called once per frame
    void Update () {
	
	} // end of Update ()


    public void LoadScene() {
        // The scene "main" must be in the build settings for this to load.
        Application.LoadLevel("main");
        Screen.lockCursor = true;
        Cursor.lockState = CursorLockMode.Locked;
    }
}
