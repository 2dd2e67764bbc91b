/*
 * Resets the player to the pose saved at Start whenever the player enters this trigger, then
 * branches on phase: the first entry flashes the screen, tints another object red, swaps round-one
 * triggers for round-two ones and moves the chest; later entries stop the music and show the end
 * screen.
 */
using UnityEngine;

public class ResetAndAdvance : MonoBehaviour {

    public Vector3 originalPlayerPos;
    public Quaternion originalPlayerRot;

    public GameObject player;
    public GameObject endScreen;

    public GameObject otherObject;
    public Material changeMeMat;

    public uint phase;

    public GameObject chestObject;
    public Transform chestPosition2;

    public GameObject round1Triggers;
    public GameObject round2Triggers;

    public AudioSource musicSound;
    public AudioSource burstSound;

    // Use this for initialization
    void Start () {

        // Captured once, so every reset returns the player to the scene's starting pose.
        originalPlayerPos = player.transform.position;
        originalPlayerRot = player.transform.rotation;

    }

    // Update is called once per frame
    void Update () {
	
	}


    void OnTriggerEnter(Collider c) {

        // if the player triggers this
        if (c.gameObject == player) {

            player.transform.position = originalPlayerPos;
            player.transform.rotation = originalPlayerRot;

        } else {
            return;
        }

        if (phase < 1) {
            GameObject.Find("ScreenFlasher").SendMessage("Flash", SendMessageOptions.DontRequireReceiver);
            otherObject.GetComponent<Renderer>().sharedMaterial.color = Color.red;
            Destroy(round1Triggers);
            round2Triggers.SetActive(true);
            chestObject.transform.position = chestPosition2.transform.position;

            burstSound.Play();

        } else {

            musicSound.Stop();
            endScreen.SetActive(true);
        }

        // Phase 0 takes the first branch; any value from 1 up takes the end branch.
        phase++;

    }


}
