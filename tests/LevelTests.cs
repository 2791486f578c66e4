/*
 * Drives level scripts through Host frames and checks what they do to the shared GLvars state:
 * pickups and hazards, the exit's gold rule, and the tutorial text of each level. Each test
 * creates scripts through the Game base helpers, sets GLvars fields by hand, advances with
 * Host.Frame or Press, and then asserts on GLvars, on script fields or on the level Host is asked
 * for. Tutorial resets the scene and turns on exactly one of level1 to level8, so a test that
 * calls it several times only sees the state of the last call.
 */
using UnityEngine;
using Xunit;

public class LevelTests : Game
{
    [Fact]
    public void PickupsAndHazardsActOnThePlayer()
    {
        // The pickup scripts below are created without positions, and the test expects each of
        // them to act on this player after one frame.
        Host.Spawn("player", 0, 0);
        treasureScript coin = Script<treasureScript>();
        treasureChestScript chest = Script<treasureChestScript>();
        fleeceScript fleece = Script<fleeceScript>();
        Script<testColliderScript>();
        // Health is set to 90 before the rum is added. At 90 the rum is expected to stay unused
        // and health to stay the same; in the later run at 80 it is used and health lands on
        // exactly 100.
        GLvars.charHealth = 90;
        rumScript rum = Script<rumScript>();
        Host.Frame();
        // 40 is the coin and the chest together. fleeceGot and jumpOnBox are set by the scripts
        // created above, and the three used pickups are gone.
        Assert.Equal(40, GLvars.gold);
        Assert.True(GLvars.fleeceGot && GLvars.jumpOnBox);
        Assert.False(Live(coin) || Live(chest) || Live(fleece));
        Assert.Equal(90, GLvars.charHealth);
        Assert.True(Live(rum));
        GLvars.charHealth = 80;
        rum = Script<rumScript>();
        Host.Frame();
        Assert.Equal(100, GLvars.charHealth);
        Assert.False(Live(rum));
        // Touching the sea takes health from 100 straight to 0.
        Script<seaScript>();
        Host.Frame();
        Assert.Equal(0, GLvars.charHealth);
    }

    [Fact]
    public void ExitWithEnoughGoldAddsTheSurplusToCashAndAsksForTheMap()
    {
        // Worked case: gold 70 against a goal of 60 leaves a surplus of 10, so cash goes from 5 to
        // 15. Health is refilled to 100, and only the flag for the current level, level2won, is
        // set.
        GLvars.level2 = true;
        GLvars.gold = 70;
        GLvars.totalGold = 60;
        GLvars.cash = 5;
        GLvars.charHealth = 40;
        GLvars.playerX = 1;
        Script<IsEnd>(1, 0);
        Host.Frame();
        Assert.Equal((15, true, true, 100f), (GLvars.cash, GLvars.level2won, GLvars.wonLevel, GLvars.charHealth));
        Assert.False(GLvars.level1won || GLvars.level3won);
        Assert.Equal("map", Host.levelAsked);
    }

    [Fact]
    public void ExitBlocksShortOfGoldAndOpensAtTheGoal()
    {
        // One coin short of the goal (59 < 60), so the exit clears charScript.right and asks for
        // no level.
        GLvars.gold = 59;
        GLvars.cash = 0;
        GLvars.totalGold = 60;
        GLvars.playerX = 1;
        Script<IsEnd>(1, 0);
        Host.Frame();
        Assert.False(charScript.right);
        Assert.Null(Host.levelAsked);
        // Stepping back to 0.9, off the exit, gives rightward movement back.
        GLvars.playerX = 0.9f;
        Host.Frame();
        Assert.True(charScript.right);
        // Meeting the goal exactly is enough. The surplus is 60 - 60 = 0, so cash stays at 0.
        GLvars.gold = 60;
        GLvars.playerX = 1;
        Host.Frame();
        Assert.Equal(("map", 0), (Host.levelAsked, GLvars.cash));
    }

    [Fact]
    public void LevelOneTutorialStepsInOrder()
    {
        GLvars.level1 = true;
        // showBox starts false and the box's health starts at 50. Dropping it to 0 later is what
        // moves the tutorial to "You broke the box!".
        charProgression.showBox = false;
        testMonsterScript.health = 50;
        Script<charProgression>();
        instructionScript tutorial = Script<instructionScript>();
        // lancaster's renderer is switched on by hand so that the later checks can see the
        // tutorial swap it for davey and back again.
        tutorial.lancaster.renderer.enabled = true;
        Host.Frame();
        // Each step waits for an action: a key press, a GLvars flag or a value such as gold. Says
        // checks only the start of the text, so the wording after that prefix is not tested.
        Says(tutorial, "Press the right and left");
        Press("right");
        Says(tutorial, "Good job! Now press the");
        Press("up");
        Says(tutorial, "Great! Now walk over");
        // Ten gold is enough to move past the walk-over-the-coin step.
        GLvars.gold = 10;
        Host.Frame();
        Says(tutorial, "Good job! If you collect more");
        Press("c");
        Says(tutorial, "When you have extra gold");
        Press("c");
        Says(tutorial, "Now let's jump");
        GLvars.jumpOnBox = true;
        Host.Frame();
        Says(tutorial, "Now keep climbing");
        GLvars.seen = true;
        Host.Frame();
        Says(tutorial, "There's a suspicious");
        // Setting GLvars.seen swaps the speaker from lancaster to davey.
        Assert.True(tutorial.davey.renderer.enabled);
        Assert.False(tutorial.lancaster.renderer.enabled);
        GLvars.currWeapon = "sword";
        Host.Frame();
        Says(tutorial, "Now press the space bar");
        testMonsterScript.health = 0;
        Host.Frame();
        Says(tutorial, "You broke the box!");
        GLvars.currWeapon = "unequipped";
        Host.Frame();
        Says(tutorial, "Now collect your treasure!");
        Assert.True(tutorial.lancaster.renderer.enabled);
        Assert.False(tutorial.davey.renderer.enabled);
        // Finishing the level 1 tutorial leaves a gold goal of 20.
        Assert.Equal(20, GLvars.totalGold);
    }

    static void Says(instructionScript tutorial, string start)
    {
        Assert.StartsWith(start, tutorial.ins.text);
    }

    /// <summary>The tutorial of one level, in a scene of its own.</summary>
    static instructionScript Tutorial(int level)
    {
        // The scene is reset first. Reflection then sets the fields level1 to level8 so that only
        // the one matching level is true; for example, Tutorial(3) sets level3 true and the other
        // seven false. One frame runs, so the opening prompt is already showing on return.
        Host.Reset();
        for (int i = 1; i <= 8; i++)
            typeof(GLvars).GetField("level" + i).SetValue(null, i == level);
        instructionScript tutorial = Script<instructionScript>();
        Host.Frame();
        return tutorial;
    }

    [Fact]
    public void LevelTwoGunPromptsRetryTextAndTheBeatenBoss()
    {
        instructionScript tutorial = Tutorial(2);
        Says(tutorial, "Hey, looks like");
        GLvars.currWeapon = "gun";
        Host.Frame();
        Says(tutorial, "Press the space bar to");
        Press("space");
        Says(tutorial, "Great! Now save");
        Press("x");
        // After 'x' the text is empty and the gold goal reads 60.
        Assert.Equal("", tutorial.ins.text);
        Assert.Equal(60, GLvars.totalGold);

        // resetIns marks a retry. After ten frames the retry text shows along with back and davey,
        // and 'x' clears the flag and hides both.
        GLvars.resetIns = true;
        tutorial = Tutorial(2);
        Frames(10);
        Says(tutorial, "It looks like you were");
        Assert.True(tutorial.back.renderer.enabled && tutorial.davey.renderer.enabled);
        Press("x");
        Assert.False(GLvars.resetIns || tutorial.back.renderer.enabled || tutorial.davey.renderer.enabled);
        // monsterDead brings up the beaten-boss line with its monster image. 'x' resets
        // monsterDead to false and hides the image.
        GLvars.monsterDead = true;
        Host.Frame();
        Says(tutorial, "Arrrgh! My good eye!");
        Assert.True(tutorial.monster.renderer.enabled);
        Press("x");
        Assert.Equal(false, GLvars.monsterDead);
        Assert.False(tutorial.monster.renderer.enabled);
    }

    [Fact]
    public void LevelsThreeToSevenPromptAndLevelFourKeepsTheRetryTextUntilX()
    {
        // Each Tutorial call resets the scene, so only the last one, level 7, decides the goal of
        // 90 checked next.
        Says(Tutorial(5), "You now have a new gun");
        Says(Tutorial(6), "You now have a new sword");
        Says(Tutorial(7), "You now have a new \n grappling hook");
        Assert.Equal(90, GLvars.totalGold);
        instructionScript tutorial = Tutorial(3);
        Says(tutorial, "It looks like you have a \n new sword");
        Press("s");
        Says(tutorial, "This sword works");

        tutorial = Tutorial(4);
        Says(tutorial, "You now have a grappling");
        // Level 4's hook steps move on when gold reaches 10, then when 'hook' is equipped, then
        // when hookLanded is set.
        GLvars.gold = 10;
        Host.Frame();
        Says(tutorial, "Press 'h'");
        GLvars.currWeapon = "hook";
        Host.Frame();
        Says(tutorial, "Stand below the branch");
        GLvars.hookLanded = true;
        Host.Frame();
        Says(tutorial, "Great job!");
        // hookLanded is cleared and resetIns is set, then a fresh level 4 tutorial shows the retry
        // text after ten frames, and 'x' empties it.
        GLvars.hookLanded = false;
        GLvars.resetIns = true;
        tutorial = Tutorial(4);
        Frames(10);
        Says(tutorial, "It looks like you were");
        Press("x");
        Assert.Equal("", tutorial.ins.text);
    }

    [Fact]
    public void LevelEightOfferAnswersYesNoMapAndEnter()
    {
        instructionScript tutorial = Tutorial(8);
        Says(tutorial, "Fighting the Captain?");
        // The offer is opened with the gun in hand. The tutorial keeps "gun" in its weapon field,
        // unequips the player and pauses the monsters.
        GLvars.currWeapon = "gun";
        GLvars.ask = true;
        Host.Frame();
        Says(tutorial, "Your will be stronger");
        Assert.Equal(("unequipped", "gun", true), (GLvars.currWeapon, tutorial.weapon, GLvars.pauseMon));
        // 'y' accepts the offer: the pause ends, and 'm' asks for the map while clearing both ask
        // and answered.
        Press("y");
        Says(tutorial, "Press 'm' to go back");
        Assert.False(GLvars.pauseMon);
        Host.Frame("m");
        Assert.Equal("map", Host.levelAsked);
        Assert.False(GLvars.ask || tutorial.answered);

        // Closing the offer with 'x' gives back the weapon held when it opened and lets the monsters go on;
        // going to the map from the offer ends the pause too.
        Tutorial(8);
        GLvars.currWeapon = "gun";
        GLvars.ask = true;
        Frames(2);
        Press("x");
        Assert.Equal(("gun", false), (GLvars.currWeapon, GLvars.pauseMon));
        Tutorial(8);
        GLvars.ask = true;
        Host.Frame();
        Host.Frame("m");
        Assert.Equal(("map", false), (Host.levelAsked, GLvars.pauseMon));

        tutorial = Tutorial(8);
        // A captain carrying monsterReal2 is attached so the 'n' answer has a boss to set up. Its
        // health becomes 150, the player gets the sword, and ask and pauseMon are both cleared.
        tutorial.cap = Host.Prefab(Host.Spawn("captain", 0, 0));
        monsterReal2 captain = tutorial.cap.AddComponent<monsterReal2>();
        GLvars.ask = true;
        Host.Frame();
        Press("n");
        Says(tutorial, "Then we will fight.");
        Assert.Equal((150f, "sword", false, false), (captain.health, GLvars.currWeapon, GLvars.ask, GLvars.pauseMon));

        // Without the fleece, return asks for no level. Once fleeceGot is set, it asks for
        // endConvo and marks the fleece as given.
        Press("return");
        Assert.Null(Host.levelAsked);
        GLvars.fleeceGot = true;
        Host.Frame("return");
        Assert.Equal(("endConvo", true), (Host.levelAsked, GLvars.fleeceGiven));
    }
}
