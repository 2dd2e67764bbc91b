/*
 * A UI vertex effect that reveals a Text gradually: WriteLetters, run as a coroutine, grows
 * visibleCharacters each frame and marks vertices dirty, then ModifyVertices collapses every
 * character past that count to y = 0; once past the end it waits a second and fades the text out.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

[RequireComponent(typeof (Text))]
public class Typewriter : BaseVertexEffect {

    public float charactersPerSecond = 100;
    public float visibleCharacters = 10;
    public int totalCharacters = 1;
    public bool complete = false;
    public AudioClip talkSound = null;

    // Use this for initialization
    void Start () {
	}

    public override void ModifyVertices(List<UIVertex> verts) {
        if (!IsActive()) {
            return;
        }

        totalCharacters = verts.Count / 4;

        for (var i = 0; i < verts.Count; i++) {
            var v = verts[i];
            // Each character is a four-vertex quad, so i / 4 is its index; with visibleCharacters
            // 2.5, characters 0 to 2 stay and character 3 onward collapses.
            if (Mathf.Floor(i / 4) >= visibleCharacters) {
                v.position.y = 0;
            }
            verts[i] = v;
        }
    }

    IEnumerator WriteLetters() {
        GetComponent<Text>().CrossFadeAlpha(1, 0, false);
        visibleCharacters = 0;
        totalCharacters = GetComponent<Text>().text.Length;

        complete = false;
        while (!complete) {
            visibleCharacters += Time.deltaTime * charactersPerSecond;
            if (Mathf.Floor(visibleCharacters % 3) == 0 && talkSound) {
                AudioSource.PlayClipAtPoint(talkSound, Vector3.zero);
            }
            GetComponent<Text>().SetVerticesDirty();
            if (visibleCharacters > totalCharacters) {
                yield return new WaitForSeconds(1);
                complete = true;
                GetComponent<Text>().CrossFadeAlpha(0, 2, false);
            }
            yield return null;
        }
    }

}
