/*
 * Runs xUnit facts against the stub engine, each on a fresh MainScene, since xUnit builds a new
 * test class instance per fact. Engine state kept in statics, such as Cursor.lockState and the
 * GameObject registry, carries over between facts, so facts that read the cursor set it first.
 * Trigger facts send a non-player collider before the player's, so they show that only the player
 * counts.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests {
    MainScene scene = new();

    [Fact]
    public void MenuButtonLoadsMainAndLocksCursor() {
        Cursor.lockState = CursorLockMode.None;
        new GameObject("Menu").AddComponent<GoToScene>().LoadScene();
        Assert.Equal(("main", CursorLockMode.Locked), (Application.loadedLevelName, Cursor.lockState));
    }

    [Fact]
    public void ClickLocksCursorOnLeftButtonOnly() {
        Cursor.lockState = CursorLockMode.None;
        // The right button goes first, while the cursor is still unlocked, so its check does not
        // depend on what the left click did.
        foreach (var button in new[] { 1, 0 }) {
            scene.Click(button);
            Assert.Equal(button == 0, Cursor.lockState == CursorLockMode.Locked);
        }
    }

    [Fact]
    public void MonologueTypesLineForPlayerOnly() {
        scene.trigger.SendMessage("OnTriggerEnter", scene.goal.AddComponent<Collider>());
        Assert.True(scene.trigger);
        scene.Enter(scene.trigger);
        var typewriter = scene.monologue.GetComponent<Typewriter>();
        // Expects the full line, visibleCharacters 12, the text faded to alpha 0 and the trigger
        // destroyed so it cannot fire again.
        Assert.Equal(("Where am I?", 12f, 0f, false), (scene.text.text, typewriter.visibleCharacters, scene.text.alpha, (bool)scene.trigger));
        var verts = Enumerable.Repeat(new UIVertex { position = new Vector3(0, 1, 0) }, 8).ToList();
        typewriter.visibleCharacters = 1;
        typewriter.enabled = false;
        // While the effect is disabled, ModifyVertices leaves totalCharacters at the 11 of the
        // typed line.
        typewriter.ModifyVertices(verts);
        Assert.Equal(11, typewriter.totalCharacters);
        typewriter.enabled = true;
        typewriter.ModifyVertices(verts);
        // Enabled, the eight vertices are counted as 2 characters, and their y values sum to 4
        // instead of 8.
        Assert.Equal((2, 4f), (typewriter.totalCharacters, verts.Sum(v => v.position.y)));
    }

    [Fact]
    public void WallStartsWhiteAndGoalAdvancesRoundsToEnd() {
        Assert.Equal(Color.white, scene.wallMaterial.color);
        var reset = scene.reset;
        var flash = scene.flasher.GetComponent<Image>();
        scene.goal.SendMessage("OnTriggerEnter", scene.wall.AddComponent<Collider>());
        scene.player.transform.position = new Vector3(0, 0, 9);
        scene.Enter(scene.goal);
        // First goal: player back at the origin, chest moved to ChestSpot at (4, 0, 4), wall
        // turned red.
        Assert.Equal((Vector3.zero, new Vector3(4, 0, 4), Color.red), (scene.player.transform.position, reset.chestObject.transform.position, scene.wallMaterial.color));
        Assert.Equal((true, 0f, false, true, true, false), (flash.enabled, flash.alpha, (bool)reset.round1Triggers, reset.round2Triggers.activeSelf, reset.burstSound.isPlaying, reset.endScreen.activeSelf));
        scene.Enter(scene.goal);
        // Second goal ends the game: music stopped and end screen shown.
        Assert.Equal((false, true), (reset.musicSound.isPlaying, reset.endScreen.activeSelf));
    }
}
