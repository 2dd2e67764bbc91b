/*
 * Builds a small scene on the stub engine and drives it by hand, since nothing runs a player loop.
 * The constructor adds the scripts, wires the goal's ResetAndAdvance to the player, wall, chest,
 * round triggers, end screen and two audio sources, then sends Start itself. Click fakes a mouse
 * press and Enter fakes the player walking into a trigger. Main loads the menu, then plays a left
 * click, the monologue trigger and two goal entries, printing state after each.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainScene {
    public GameObject player = new("Player"), wall = new("Wall"), monologue = new("Monologue"), trigger = new("Trigger"), goal = new("Goal"), flasher = new("ScreenFlasher");
    public Material wallMaterial = new();
    public Text text;
    public ResetAndAdvance reset;

    public MainScene() {
        player.tag = "Player";
        player.AddComponent<Collider>();
        player.AddComponent<CursorLock>();
        wall.AddComponent<Renderer>().sharedMaterial = wallMaterial;
        wall.AddComponent<SetMaterialColor>();
        flasher.AddComponent<ScreenFlasher>();
        flasher.AddComponent<Image>().enabled = false;
        text = monologue.AddComponent<Text>();
        monologue.AddComponent<Typewriter>();
        trigger.AddComponent<SendMessageToMonologue>().textToSend = "Where am I?";
        reset = goal.AddComponent<ResetAndAdvance>();
        reset.player = player;
        reset.otherObject = wall;
        reset.chestObject = new GameObject("Chest");
        (reset.chestPosition2 = new GameObject("ChestSpot").transform).position = new Vector3(4, 0, 4);
        reset.round1Triggers = trigger;
        (reset.round2Triggers = new GameObject("Round2")).SetActive(false);
        (reset.endScreen = new GameObject("EndScreen")).SetActive(false);
        (reset.musicSound = goal.AddComponent<AudioSource>()).Play();
        reset.burstSound = goal.AddComponent<AudioSource>();
        // AddComponent runs no lifecycle methods, so Start is sent here; Chest, ChestSpot, Round2
        // and EndScreen are not in this list and never get it.
        foreach (var obj in new[] { player, wall, flasher, monologue, trigger, goal }) {
            obj.SendMessage("Start", SendMessageOptions.DontRequireReceiver);
        }
    }

    public void Enter(GameObject triggerObject) => triggerObject.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());

    public void Click(int button) {
        // Stays set after the call, so GetMouseButtonDown keeps reporting this button until the
        // next Click.
        Input.mouseButtonDown = button;
        player.SendMessage("Update", SendMessageOptions.DontRequireReceiver);
    }

    static void Main() {
        new GameObject("Menu").AddComponent<GoToScene>().LoadScene();
        new MainScene().Play();
    }

    void Play() {
        Click(0);
        Enter(trigger);
        Console.WriteLine($"Level {Application.loadedLevelName}, cursor {Cursor.lockState}, monologue: {text.text}");
        for (var round = 1; round <= 2; round++) {
            player.transform.position = new Vector3(0, 0, 9);
            Enter(goal);
            Console.WriteLine($"Goal {round}: player {player.transform.position}, chest {reset.chestObject.transform.position}, wall {wallMaterial.color}, end screen {reset.endScreen.activeSelf}");
        }
    }
}
