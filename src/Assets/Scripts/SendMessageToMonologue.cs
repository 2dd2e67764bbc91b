/*
 * On the first Player-tagged collider to enter, puts textToSend into the Monologue Text, starts
 * its Typewriter reveal, and destroys this object so it fires only once.
 */
using UnityEngine;
using UnityEngine.UI;

public class SendMessageToMonologue : MonoBehaviour {

    public string textToSend = "Boo!";

    // Use this for initialization
    void Start () {
	
	}

    // Update is called once per frame
    void Update () {
	
	}

    void OnTriggerEnter (Collider c) {
        if (c.CompareTag("Player")) {
            GameObject.Find("Monologue").GetComponent<Text>().text = textToSend;
            GameObject.Find("Monologue").GetComponent<Typewriter>().StartCoroutine("WriteLetters");
            Destroy(gameObject);
        }
    }
}
