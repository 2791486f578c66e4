/*
 * Checks the menu, story and map screens by creating each screen script, feeding in clicks and key
 * presses, and reading which level Host is asked for next. Reflection is used twice:
 * FreshGameResetsProgress finds GLvars flag and volume fields by name, and Briefing reads each
 * island script's words, count and speaker fields, so those field names must keep their spelling.
 * The map tests also check which weapon indices charScript ends with and which GLvars damage
 * values each island sets.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class ScreenTests : Game
{
    [Fact]
    public void FreshGameResetsProgress()
    {
        // Every public bool field whose name starts with "level" and every field ending in "Vol"
        // is collected. Each is pushed away from a fresh start, and after GLvars runs one frame
        // all of them are expected back at their defaults.
        FieldInfo[] flags = typeof(GLvars).GetFields().Where(f => f.Name.StartsWith("level") && f.FieldType == typeof(bool)).ToArray();
        FieldInfo[] volumes = typeof(GLvars).GetFields().Where(f => f.Name.EndsWith("Vol")).ToArray();
        foreach (FieldInfo field in flags)
            field.SetValue(null, true);
        foreach (FieldInfo field in volumes)
            field.SetValue(null, 0f);
        GLvars.fleeceGot = true;
        GLvars.fleeceGiven = true;
        GLvars.currWeapon = "gun";
        GLvars.charHealth = GLvars.maxCharHealth = 5;
        GLvars.gold = GLvars.bulletCount = 2;
        GLvars.hookHeight = 4;
        Script<GLvars>();
        Host.Frame();
        // This count of 17 changes if a bool field starting with "level" is added or renamed.
        Assert.Equal(16 + 1, flags.Length);
        Assert.All(flags, f => Assert.False((bool)f.GetValue(null)));
        Assert.All(volumes, f => Assert.InRange((float)f.GetValue(null), 0.05f, 0.9f));
        Assert.False(GLvars.fleeceGot);
        Assert.Equal(false, GLvars.fleeceGiven);
        Assert.Equal("unequipped", GLvars.currWeapon);
        // Fresh defaults: health and max health 100, speed and max speed 0.05, sword damage 10,
        // hook speed 0.075 and hook height 2; then 8 of 8 bullets, bullet damage 5 and no gold.
        Assert.Equal(new[] { 100f, 100f, 0.05f, 0.05f, 10f, 0.075f, 2f }, new[] { GLvars.charHealth, GLvars.maxCharHealth, GLvars.charSpeed, GLvars.maxCharSpeed, GLvars.swordDamage, GLvars.hookSpeed, GLvars.hookHeight });
        Assert.Equal(new[] { 8, 8, 5, 0 }, new[] { GLvars.bulletCount, GLvars.bulletMax, GLvars.bulletDamage, GLvars.gold });
    }

    [Fact]
    public void TitleScreenPlayGameAsksForLetter()
    {
        Script<introScript>();
        Host.Frame();
        Assert.Null(Host.levelAsked);
        Click("Play Game");
        Assert.Equal("letter", Host.levelAsked);
    }

    [Fact]
    public void LetterBoardShipAsksForHeroSelection()
    {
        Script<letterScript>();
        Click("Board Ship");
        Assert.Equal("charSelection", Host.levelAsked);
    }

    [Fact]
    public void HeroSelectionMakesMaleOrFemaleMorgan()
    {
        charSelector selector = Script<charSelector>();
        // img picks the male hero and img1 the female one; both are named Morgan and go to the
        // locker. characterName is cleared between the two clicks, so the second check sees a
        // value that was newly set.
        Host.Click(selector.img);
        Host.Frame();
        Assert.Equal(("male", "Morgan", "locker"), (GLvars.characterGender, GLvars.characterName, Host.levelAsked));
        GLvars.characterName = null;
        Host.Click(selector.img1);
        Host.Frame();
        Assert.Equal(("female", "Morgan", "locker"), (GLvars.characterGender, GLvars.characterName, Host.levelAsked));
    }

    [Fact]
    public void LockerPagesToTheMap()
    {
        lockerScript locker = Script<lockerScript>();
        locker.lancaster.renderer.enabled = true;
        // Right then left leaves the page count at 1. Two more rights reach davey's page, and the
        // start button only works one page after that.
        Press("right");
        Press("left");
        Assert.Equal(1, locker.count);
        Press("right");
        Press("right");
        Assert.True(locker.davey.renderer.enabled);
        Assert.False(locker.lancaster.renderer.enabled);
        Assert.StartsWith("Ahoy, I’m Davey", locker.words.text);
        Click("Start Your Adventure");
        Assert.Null(Host.levelAsked);
        Press("right");
        Click("Start Your Adventure");
        Assert.Equal("map", Host.levelAsked);
    }

    [Fact]
    public void MapShowsWonIslandsAndOpensALevel()
    {
        // Islands 1, 2, 4 and 6 are won, so they get their x marks. With island 1 won the b to d
        // buttons are open, while e to h stay shut because island 3 is not won; the special text
        // is hidden.
        GLvars.level1won = GLvars.level2won = GLvars.level4won = GLvars.level6won = true;
        GLvars.level1 = true;
        charScript.gunIndex = -1;
        map world = Script<map>();
        // 'b' opens level 2: the level flag moves from level1 to level2, introLevel2 is asked for,
        // and the gun is unlocked at index 0 with bullet damage 5.
        Host.Frame("b");
        Assert.True(world.ax.renderer.enabled && world.bx.renderer.enabled && world.dx.renderer.enabled && world.fx.renderer.enabled);
        Assert.False(world.cx.renderer.enabled || world.ex.renderer.enabled || world.gx.renderer.enabled);
        Assert.False(world.specialTxt.enabled);
        Assert.True(world.b.enabled && world.c.enabled && world.d.enabled);
        Assert.False(world.e.enabled || world.f.enabled || world.g.enabled || world.h.enabled);
        Assert.Equal("introLevel2", Host.levelAsked);
        Assert.Equal((false, true, false), (GLvars.level1, GLvars.level2, GLvars.level3));
        Assert.Equal((0, 5), (charScript.gunIndex, GLvars.bulletDamage));
    }

    [Fact]
    public void MapTiersStayLockedUntilWonAndLevelOneTakesGunAndHook()
    {
        map world = Script<map>();
        Host.Frame();
        Assert.True(world.specialTxt.enabled);
        // With no wins, b to h are all locked. Winning island 1 opens b to d, winning 4 to 6 opens
        // e to g, and winning 7 opens h; winning 2 and 3 alone leaves e to h shut.
        Locked("bcdefgh");
        GLvars.level1won = true;
        Locked("efgh");
        // Level 4 sets the indices to gun -1, sword 0 and hook 0, whatever they were before.
        charScript.gunIndex = 0;
        charScript.swordIndex = 1;
        charScript.hookIndex = -1;
        Host.Frame("d");
        Assert.Equal(("introLevel4", -1, 0, 0), (Host.levelAsked, charScript.gunIndex, charScript.swordIndex, charScript.hookIndex));
        Host.Frame();
        GLvars.level2won = GLvars.level3won = true;
        Locked("efgh");
        GLvars.level4won = GLvars.level5won = GLvars.level6won = true;
        Locked("h");
        GLvars.level7won = true;
        Host.Frame("h");
        Assert.Equal("introLevel8", Host.levelAsked);
        // Level 8 raises every weapon: indices 1, 2 and 1, sword damage 15, bullet damage 10 and
        // hook height 4. Going back to level 1 sets the indices to -1, 0 and -1 and moves the flag
        // from level8 to level1.
        Assert.Equal((1, 2, 1), (charScript.gunIndex, charScript.swordIndex, charScript.hookIndex));
        Assert.Equal((15f, 10, 4f), (GLvars.swordDamage, GLvars.bulletDamage, GLvars.hookHeight));
        Host.Frame("a");
        Assert.Equal(("introLevel1", -1, 0, -1), (Host.levelAsked, charScript.gunIndex, charScript.swordIndex, charScript.hookIndex));
        Assert.True(GLvars.level1 && !GLvars.level8);
    }

    static void Locked(string keys)
    {
        // Each key gets its own frame, followed by an empty frame before the next key. A locked
        // island asks for no level.
        foreach (char key in keys)
        {
            Host.Frame(key.ToString());
            Assert.Null(Host.levelAsked);
            Host.Frame();
        }
    }

    [Fact]
    public void IslandBriefingsPageToTheirLevel()
    {
        // The arguments are the last page, the speaker field shown on that page (none for island
        // 1) and the level asked for at the end.
        Briefing<isl1Script>(1, null, "level1");
        Briefing<isl2Script>(3, "cywords", "level2");
        Briefing<isl3Script>(3, "lotWords", "level3");
        Briefing<isl4Script>(2, "cirwords", "level4");
        Briefing<isl5Script>(3, "calwords", "level5");
        Briefing<isl6Script>(3, "sirwords", "level6");
        Briefing<isl7Script>(2, "apwords", "level7");
        Briefing<isl8Script>(2, "capwords", "level8");
    }

    static void Briefing<T>(int last, string speaker, string level) where T : MonoBehaviour, new()
    {
        Host.Reset();
        T briefing = Script<T>();
        GUIText words = Field<GUIText>(briefing, "words");
        // words is enabled by hand before paging, and right then left must land back on page 1
        // with text showing.
        words.enabled = true;
        Press("right");
        Press("left");
        Assert.Equal(1, Field<int>(briefing, "count"));
        Assert.NotEqual("", words.text);
        // A click on any page before the last asks for nothing. On the last page, words is hidden
        // in favour of the speaker's text, and the click asks for the level.
        for (int page = 2; page <= last; page++)
        {
            Click("");
            Assert.Null(Host.levelAsked);
            Press("right");
        }
        if (speaker != null)
        {
            Assert.False(words.enabled);
            Assert.True(Field<GUIText>(briefing, speaker).enabled);
        }
        Click("");
        Assert.Equal(level, Host.levelAsked);
    }

    static TField Field<TField>(object script, string name)
    {
        // Reads a public instance field by name. GetField returns null for a name it cannot find,
        // and the GetValue call then throws.
        return (TField)script.GetType().GetField(name).GetValue(script);
    }

    [Fact]
    public void MusicLoopsPerSceneAndTheCameraFollowsThePlayer()
    {
        // With level5 set, the level camera loops Island Theme 2 at musicVol 0.4 and moves to the
        // player's x and y. The dialogue camera plays Main theme, and the map camera loops Travel.
        GLvars.level5 = true;
        GLvars.musicVol = 0.4f;
        cameraScript level = new GameObject("camera").AddComponent<cameraScript>();
        level.player = Host.Spawn("player", 3, 2);
        cameraDiagScript dialogue = new GameObject("camera").AddComponent<cameraDiagScript>();
        cameraMapScript world = new GameObject("camera").AddComponent<cameraMapScript>();
        Host.Frame();
        AudioSource music = level.GetComponent<AudioSource>();
        Assert.Equal(("Sounds/Music/Island Theme 2", 0.4f, true, true), (music.clip.name, music.volume, music.loop, music.isPlaying));
        Assert.Equal((3f, 2f), (level.transform.position.x, level.transform.position.y));
        Assert.Equal("Sounds/Music/Main theme", dialogue.GetComponent<AudioSource>().clip.name);
        Assert.True(world.GetComponent<AudioSource>().loop);
        Assert.Equal("Sounds/Music/Travel", world.GetComponent<AudioSource>().clip.name);
    }

    [Fact]
    public void EndingPagesToWinThenCreditsThenTitle()
    {
        // Without the fleece, the captain's reply starts with "Ow!". Once fleeceGiven is set, the
        // same script switches to the fleece line on the next frame.
        GLvars.fleeceGiven = false;
        endConvoScript ending = Script<endConvoScript>();
        Host.Frame();
        Assert.StartsWith("Ow!", ending.words.text);
        GLvars.fleeceGiven = true;
        Host.Frame();
        Assert.StartsWith("This…this be the golden fleece", ending.words.text);
        // Right shows lancaster with calwords, and right again shows davey; left walks back
        // through them to the captain's first page. Sail the High Seas asks for win only from the
        // last page, two rights on.
        Press("right");
        Assert.True(ending.lancaster.renderer.enabled && ending.calwords.enabled);
        Assert.False(ending.words.enabled);
        Click("Sail the High Seas");
        Assert.Null(Host.levelAsked);
        Press("right");
        Assert.True(ending.davey.renderer.enabled);
        Assert.False(ending.lancaster.renderer.enabled);
        Press("left");
        Assert.True(ending.lancaster.renderer.enabled);
        Assert.False(ending.davey.renderer.enabled);
        Press("left");
        Assert.True(ending.words.enabled && ending.cap.renderer.enabled && ending.capBack.renderer.enabled);
        Assert.False(ending.calwords.enabled || ending.lancaster.renderer.enabled || ending.back.renderer.enabled);
        Press("right");
        Press("right");
        Click("Sail the High Seas");
        Assert.Equal("win", Host.levelAsked);

        Host.Reset();
        // For a female hero, winScript shows the girl. Credits asks for credits, and Return Home
        // on the credits screen asks for title.
        GLvars.characterGender = "female";
        winScript win = Script<winScript>();
        Click("Credits");
        Assert.Equal("credits", Host.levelAsked);
        Assert.True(win.girl.renderer.enabled);
        Assert.False(win.boy.renderer.enabled);
        Host.Reset();
        Script<creditScript>();
        Click("Return Home");
        Assert.Equal("title", Host.levelAsked);
    }
}
