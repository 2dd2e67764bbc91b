using UnityEngine;

public class CursorLock : MonoBehaviour {

    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update () {

        // Sets both the older and the newer cursor lock on every left click.
        if (Input.GetMouseButtonDown (0)) {
            Screen.lockCursor = true;
            Cursor.lockState = CursorLockMode.Locked;
        }
    
    }
}
