// The host's part for a short run from a fresh game into level 1: it builds each scene Unity would load, in
// its plainest layout on the stand-in, then plays one frame per line of standard input (see README.md).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

// The title scene holds GLvars, which starts a fresh game.
new GameObject("title").AddComponent<GLvars>();
Host.Frame();

// The map: key 'a' opens level 1.
Host.Reset();
Host.Placeholders(new GameObject("map").AddComponent<map>());
Host.Frame("a");
Console.WriteLine(Host.levelAsked);

// introLevel1's briefing is skipped.
Level1.Play();

public static class Level1
{
    /// <summary>Plays level 1 until a script asks for a scene, or input ends.</summary>
    public static void Play()
    {
        charScript hero = Build(out instructionScript tutorial);
        string said = null;
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (line.StartsWith("click "))
            {
                Host.Click(line.Substring("click ".Length));
                Host.Frame();
            }
            else
                Host.Frame(line.Split(' ', StringSplitOptions.RemoveEmptyEntries));
            Vector3 at = hero.transform.position;
            Console.WriteLine(string.Create(CultureInfo.InvariantCulture,
                $"{Time.frameCount}: x {at.x:0.00} y {at.y:0.00} health {GLvars.charHealth} gold {GLvars.gold}/{GLvars.totalGold} cash {GLvars.cash} {GLvars.currWeapon}"));
            if (tutorial.ins.text != said)
            {
                said = tutorial.ins.text;
                Console.WriteLine("  tutorial: " + string.Join(" ", said.Split('\n').Select(s => s.Trim())));
            }
            if (Host.levelAsked != null)
            {
                Console.WriteLine(Host.levelAsked);
                return;
            }
        }
    }

    /// <summary>
    /// Level 1 in its plainest layout: the player above the ground, a start marker to the left, two coins, the
    /// box that sets jumpOnBox, the practice box and then the exit to the right; the camera and the tutorial.
    /// </summary>
    static charScript Build(out instructionScript tutorial)
    {
        Host.Reset();
        charScript hero = Player(0, 1.5f);
        new GameObject("camera").AddComponent<cameraScript>().player = hero.gameObject;
        tutorial = new GameObject("tutorial").AddComponent<instructionScript>();
        Host.Placeholders(tutorial);
        Ground(10);
        Host.Spawn("Untagged", -2, 1).AddComponent<isBegin>();
        Coin(2, 1);
        Coin(3, 1);
        Host.Spawn("Untagged", 5, 1).AddComponent<testColliderScript>();
        testMonsterScript box = Host.Spawn("monster", 12, 1).AddComponent<testMonsterScript>();
        box.treasure = Host.Prefab(Coin(0, 0));
        Host.Placeholders(box);
        Host.Spawn("Untagged", 16, 1).AddComponent<IsEnd>();
        return hero;
    }

    /// <summary>
    /// The player (tag "player", 0.5 wide and 1 high) with its scripts, and the sword, gun and hook as children
    /// at its right side; the gun's own collider is off, so that its bullets leave it.
    /// </summary>
    public static charScript Player(float x, float y)
    {
        GameObject player = Host.Spawn("player", x, y);
        player.collider.size = new Vector3(0.5f, 1, 1);
        charScript hero = player.AddComponent<charScript>();
        Host.Placeholders(player.AddComponent<inventoryScript>());
        Host.Placeholders(player.AddComponent<charProgression>());
        hero.sword = Child(player);
        hero.sword.AddComponent<swordScript>();
        hero.gun = Child(player);
        hero.gun.collider.enabled = false;
        hero.hook = Child(player);
        hero.hook.AddComponent<hookScript>();
        hero.bullet = Host.Prefab(Host.Spawn("Untagged", 0, 0));
        hero.bullet.collider.size = new Vector3(0.1f, 0.1f, 1);
        hero.bullet.AddComponent<bulletScript>();
        Host.Placeholders(hero);
        return hero;
    }

    /// <summary>Ground 40 wide around x, its top at y 0.5, that the player lands on.</summary>
    public static void Ground(float x)
    {
        GameObject ground = Host.Spawn("Untagged", x, 0);
        ground.collider.size = new Vector3(40, 1, 1);
        ground.AddComponent<solidScript>();
    }

    static GameObject Child(GameObject parent)
    {
        Vector3 at = parent.transform.position;
        GameObject child = Host.Spawn("Untagged", at.x + 0.5f, at.y);
        child.transform.parent = parent.transform;
        child.collider.size = new Vector3(0.5f, 0.2f, 1);
        return child;
    }

    static GameObject Coin(float x, float y)
    {
        GameObject coin = Host.Spawn("Untagged", x, y);
        coin.collider.size = new Vector3(0.3f, 0.3f, 1);
        Host.Placeholders(coin.AddComponent<treasureScript>());
        return coin;
    }
}
