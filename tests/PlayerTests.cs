/*
 * Exercises the player controller, its weapons and the upgrade menu by building a small scene,
 * stepping it frame by frame, and reading positions, GLvars fields and charScript statics.
 * Level1.Ground and Level1.Player build the floor and the hero, Armed picks a weapon first, and
 * Hit repeats one sword-then-gun sequence against each tagged enemy type. Expected positions are
 * sums of per-frame steps such as charSpeed 0.05, and the sword and hook offsets are built from
 * their own step sizes.
 */
using System;
using UnityEngine;
using Xunit;

public class PlayerTests : Game
{
    [Fact]
    public void PlayerFallsLandsWalksAndJumps()
    {
        // The ground is at y 0 and the hero starts at 1.5. Six frames are enough to fall and set
        // GLvars.land, with a resting height between 0.85 and 1.
        Level1.Ground(0);
        charScript hero = Level1.Player(0, 1.5f);
        Frames(6);
        Assert.True(GLvars.land);
        float y = hero.transform.position.y;
        Assert.InRange(y, 0.85f, 1f);
        // One frame of 'right' moves one 0.05 step and faces right; one frame of 'left' brings x
        // back to 0 and faces left.
        Host.Frame("right");
        Assert.Equal((0.05f, true), (hero.transform.position.x, charScript.facingRight));
        Host.Frame("left");
        Assert.Equal((0f, false), (hero.transform.position.x, charScript.facingRight));
        // The jump is traced over 60 frames. Its peak must be within 0.1 of y + 2, and by the end
        // the hero is back on the ground within 0.1 of y with jump cleared.
        Host.Frame("up");
        float peak = y;
        for (int i = 0; i < 60; i++)
        {
            Host.Frame();
            peak = Math.Max(peak, hero.transform.position.y);
        }
        Assert.InRange(peak, y + 1.9f, y + 2.1f);
        Assert.False(hero.jump);
        Assert.True(GLvars.land);
        Assert.InRange(hero.transform.position.y, y - 0.1f, y + 0.1f);
    }

    [Fact]
    public void MovementFollowsConfusionSlownessWeaponAndBlocks()
    {
        Level1.Ground(0);
        charScript hero = Level1.Player(0, 0.9f);
        Host.Frame();
        // With monsterSeen and confused both set, the keys are reversed: 'right' moves to -0.05
        // facing left, and 'left' returns to 0 facing right.
        monsterReal2.monsterSeen = true;
        GLvars.confused = true;
        Host.Frame("right");
        Assert.Equal((-0.05f, false), (hero.transform.position.x, charScript.facingRight));
        Host.Frame("left");
        Assert.Equal((0f, true), (hero.transform.position.x, charScript.facingRight));
        GLvars.slow = true;
        Host.Frame();
        Assert.Equal(0.02f, GLvars.charSpeed);
        // Once monsterSeen is false, confusion and slowness are both cleared. With the sword held,
        // speed is 0.035, compared to five places because it is a float.
        monsterReal2.monsterSeen = false;
        GLvars.currWeapon = "sword";
        Host.Frame();
        Assert.False(GLvars.confused || GLvars.slow);
        Assert.Equal(0.035f, GLvars.charSpeed, 5);

        // The start marker blocks leftward moves, the exit (short of gold) rightward ones.
        GLvars.currWeapon = "unequipped";
        // A goal of 20 keeps the exit shut, so it blocks the hero like the start marker does.
        GLvars.totalGold = 20;
        Script<isBegin>(-1, 5);
        Script<IsEnd>(1, 5);
        // Standing on the exit at x 1, 'right' leaves x at 1. At the start marker at -1, 'left'
        // leaves x at -1, while 'right' still moves one 0.05 step to -0.95.
        hero.transform.position = new Vector3(1, 0.9f, 0);
        Host.Frame();
        Host.Frame("right");
        Assert.Equal(1f, hero.transform.position.x);
        hero.transform.position = new Vector3(-1, 0.9f, 0);
        Host.Frame();
        Host.Frame("left");
        Assert.Equal(-1f, hero.transform.position.x);
        Host.Frame("right");
        Assert.Equal(-0.95f, hero.transform.position.x, 5);

        // A wall trigger to the right blocks rightward moves until the player leaves it.
        Host.Reset();
        Level1.Ground(0);
        hero = Level1.Player(0, 0.9f);
        // An untagged trigger with solidScript at x 0.6 acts as a wall. 'right' from 0 leaves x at
        // 0, and twenty frames of 'left' move the hero out of it so charScript.right is set again.
        GameObject wall = Host.Spawn("Untagged", 0.6f, 0.9f);
        wall.collider.isTrigger = true;
        wall.AddComponent<solidScript>();
        Host.Frame();
        Host.Frame("right");
        Assert.Equal(0f, hero.transform.position.x);
        Frames(20, "left");
        Assert.True(charScript.right);
    }

    [Fact]
    public void HudShowsHealthTreasureFleeceAndRank()
    {
        GLvars.level1 = true;
        charScript hero = Level1.Player(0, 5);
        Host.Frame();
        // At health 50 the bar is expected to show health[9]. The treasure text reads
        // gold/totalGold, here 10/20, and fleeceShow turns on once fleeceGot is set.
        GLvars.charHealth = 50;
        GLvars.gold = 10;
        GLvars.totalGold = 20;
        GLvars.fleeceGot = true;
        Host.Frame();
        Assert.Same(hero.health[9], hero.healthBar.GetComponent<SpriteRenderer>().sprite);
        Assert.Equal("Treasure: 10/20", hero.treasure.text);
        Assert.True(hero.fleeceShow.enabled);

        Host.Reset();
        GLvars.level1 = false;
        // On level 8 the HUD shows a rank instead, and the treasure text is empty.
        GLvars.level8 = true;
        hero = Level1.Player(0, 5);
        Host.Frame();
        Assert.Equal("Rank: Mutineer", hero.rank.text);
        Assert.Equal("", hero.treasure.text);
    }

    [Fact]
    public void DeathRestoresTheLevelsStartAndAsksForTheLevelAgain()
    {
        GLvars.level3 = true;
        // Cash is 40 when the first frame runs. When health hits 0, the later changes to max
        // health, speed, cash, weapon and wonLevel are all undone; for example, cash goes from 10
        // back to 40. The same level, level3, is asked for again with resetIns set.
        GLvars.cash = 40;
        Level1.Player(0, 5);
        Host.Frame();
        GLvars.maxCharHealth = 105;
        GLvars.maxCharSpeed = 0.06f;
        GLvars.cash = 10;
        GLvars.currWeapon = "sword";
        GLvars.wonLevel = true;
        GLvars.charHealth = 0;
        Host.Frame();
        Assert.Equal((100f, 0.05f, 40), (GLvars.maxCharHealth, GLvars.maxCharSpeed, GLvars.cash));
        Assert.Equal(("unequipped", true, false), (GLvars.currWeapon, GLvars.resetIns, GLvars.wonLevel));
        Assert.Equal("level3", Host.levelAsked);

        // On level 8 the map is asked for, and a pause left by the captain's offer ends.
        Host.Reset();
        GLvars.level3 = false;
        GLvars.level8 = true;
        Level1.Player(0, 5);
        Host.Frame();
        // Dying on level 8 asks for the map instead and clears a pause left by the captain's
        // offer.
        GLvars.pauseMon = true;
        GLvars.charHealth = 0;
        Host.Frame();
        Assert.Equal(("map", false), (Host.levelAsked, GLvars.pauseMon));
    }

    [Fact]
    public void WeaponKeysToggleOnlyUnlockedWeapons()
    {
        // With gunIndex -1, 'g' leaves the player unequipped; with hookIndex 0, 'h' equips the
        // hook.
        charScript.gunIndex = -1;
        charScript.hookIndex = 0;
        charScript hero = Level1.Player(0, 5);
        Press("g");
        Assert.Equal("unequipped", GLvars.currWeapon);
        // Each weapon key shows its own weapon and enables its collider while hiding the others.
        // Pressing 'h' while holding the hook unequips it.
        Press("s");
        Assert.Equal("sword", GLvars.currWeapon);
        Assert.True(hero.sword.renderer.enabled && hero.sword.collider.enabled);
        Assert.False(hero.gun.renderer.enabled || hero.hook.renderer.enabled);
        Press("h");
        Assert.Equal("hook", GLvars.currWeapon);
        Assert.True(hero.hook.renderer.enabled && hero.hook.collider.enabled);
        Assert.False(hero.sword.renderer.enabled || hero.sword.collider.enabled);
        Press("h");
        Assert.Equal("unequipped", GLvars.currWeapon);
        Assert.False(hero.hook.renderer.enabled || hero.sword.renderer.enabled || hero.gun.renderer.enabled);
    }

    /// <summary>The player on the ground at x 0 holding this weapon.</summary>
    static charScript Armed(string weapon)
    {
        GLvars.currWeapon = weapon;
        Level1.Ground(0);
        return Level1.Player(0, 0.9f);
    }

    [Fact]
    public void SwordThrustsOutAndBackAndHurtsAnEnemy()
    {
        charScript hero = Armed("sword");
        monsterReal enemy = Script<monsterReal>(1.6f, 0.9f, "monster1");
        // The loop runs while the thrust is active. It records the sword's furthest local x and,
        // on the first frame the enemy's health falls below 20, how far that frame pushed the
        // enemy.
        Host.Frame("space");
        float reach = 0, push = 0;
        while (charScript.attack)
        {
            float before = enemy.transform.position.x;
            Host.Frame();
            reach = Math.Max(reach, hero.sword.transform.localPosition.x);
            if (enemy.health < 20 && push == 0)
                push = enemy.transform.position.x - before;
        }
        // Worked numbers: from a resting offset of 0.5 the sword gains 0.015 per frame for 18
        // frames, so its reach is 0.5 + 0.27 = 0.77 before it returns to 0.5. The hit pushes the
        // enemy 0.7 - 0.02 = 0.68 on that frame.
        Assert.Equal(0.5f + 18 * 0.015f, reach, 3);
        Assert.Equal(0.5f, hero.sword.transform.localPosition.x, 4);
        Assert.Equal(0.7f - 0.02f, push, 3);
        // Facing left mirrors the thrust: 17 frames after the second attack the offset is -0.77.
        // After both thrusts the enemy's health is 10.
        Host.Frame("left");
        Host.Frame("space");
        Frames(17);
        Assert.Equal(-0.5f - 18 * 0.015f, hero.sword.transform.localPosition.x, 3);
        Assert.Equal(10, enemy.health);
    }

    [Fact]
    public void SwordAndBulletHurtEachTaggedEnemy()
    {
        // gunIndex 0 unlocks the gun that Hit fires. Each enemy type is given its own tag and
        // starting health.
        charScript.gunIndex = 0;
        Hit<testMonsterScript>("monster", box => testMonsterScript.health, 50);
        Hit<monsterReal2>("monster2", boss => boss.health, 100);
        Hit<monsterReal1>("monster3", enemy => enemy.health, 20);
    }

    static void Hit<T>(string tag, Func<T, float> health, float start) where T : MonoBehaviour, new()
    {
        // Forty frames after each attack give the thrust and the bullet time to finish. The
        // expected health comes from GLvars: start - swordDamage - bulletDamage. For example,
        // monster3 goes 20 - 10 - 5 = 5 when the damages are 10 and 5.
        Host.Reset();
        Armed("sword");
        T enemy = Script<T>(1.3f, 0.9f, tag);
        Host.Frame("space");
        Frames(40);
        float afterSword = health(enemy);
        GLvars.currWeapon = "gun";
        Host.Frame("space");
        Frames(40);
        Assert.Equal((start - GLvars.swordDamage, start - GLvars.swordDamage - GLvars.bulletDamage), (afterSword, health(enemy)));
    }

    [Fact]
    public void GunFiresTheWayTheHeroFacesAndHurtsAnEnemy()
    {
        charScript.gunIndex = 0;
        charScript hero = Armed("gun");
        monsterReal1 enemy = Script<monsterReal1>(3, 0.9f, "monster3");
        // bulletCount counts shots fired, so one press gives 1 and the ammo display shows
        // bulletOp[1]. After 40 frames the bullet has reached the enemy at x 3, taking it to 15,
        // and no bulletScript is left in the scene.
        Press("space");
        Assert.Equal(1, charScript.bulletCount);
        Assert.True(hero.bulletShow.renderer.enabled);
        Assert.Same(hero.bulletOp[1], hero.bulletShow.GetComponent<SpriteRenderer>().sprite);
        Frames(40);
        Assert.Equal(15, enemy.health);
        Assert.DoesNotContain(Host.scene, o => o.GetComponent<bulletScript>() != null);
    }

    [Fact]
    public void AmmoRunsOutAtEightShotsFlyLeftToTheirRangeAndPickupsGiveTwoBack()
    {
        charScript.gunIndex = 0;
        charScript hero = Armed("gun");
        // Facing left, the shot passes x -2 within 50 frames and is gone 50 frames after that.
        Press("left");
        Press("space");
        bulletScript shot = null;
        foreach (GameObject obj in Host.scene)
            shot = obj.GetComponent<bulletScript>() ?? shot;
        Frames(50);
        Assert.True(shot.transform.position.x < -2);
        Frames(50);
        Assert.False(Live(shot));
        // Eight more presses stop the count at 8, and the ammo display is hidden. A pickup at the
        // hero gives two back (8 to 6) and is used up.
        for (int i = 0; i < 8; i++)
            Press("space");
        Assert.Equal(8, charScript.bulletCount);
        Assert.False(hero.bulletShow.renderer.enabled);
        bulletPickupScript pickup = Script<bulletPickupScript>(0, 0.9f);
        Host.Frame();
        Assert.Equal(6, charScript.bulletCount);
        Assert.False(Live(pickup));
        // With only 1 shot fired, the pickup stays in place and the count does not change.
        charScript.bulletCount = 1;
        pickup = Script<bulletPickupScript>(0, 0.9f);
        Host.Frame();
        Assert.Equal(1, charScript.bulletCount);
        Assert.True(Live(pickup));
    }

    [Fact]
    public void HookRisesAndFallsBackOrLatchesAndPullsThePlayerUp()
    {
        // The hook's local y is tracked while the attack runs. It rises in hookSpeed steps, so its
        // top lies within one step below hookHeight, and it drops back to 0 afterwards.
        charScript.hookIndex = 0;
        charScript hero = Armed("hook");
        Host.Frame("space");
        float rise = 0;
        while (charScript.attack)
        {
            Host.Frame();
            rise = Math.Max(rise, hero.hook.transform.localPosition.y);
        }
        Assert.InRange(rise, GLvars.hookHeight - GLvars.hookSpeed, GLvars.hookHeight);
        Assert.Equal(0f, hero.hook.transform.localPosition.y);

        // With an obstacle above at y 2.5, the hook pulls the hero above the branch within 120
        // frames. Afterwards hookLanded is cleared, jumpHeight is 2 and the hook is back at 0.
        GameObject branch = Host.Spawn("obstacle", 0.5f, 2.5f);
        Host.Frame("space");
        float top = 0;
        for (int i = 0; i < 120; i++)
        {
            Host.Frame();
            top = Math.Max(top, hero.transform.position.y);
        }
        Assert.True(top > branch.transform.position.y);
        Assert.False(GLvars.hookLanded);
        Assert.Equal(2f, GLvars.jumpHeight);
        Assert.Equal(0f, hero.hook.transform.localPosition.y);
    }

    [Fact]
    public void UpgradeMenuBuysHealthAndSpeedWithCash()
    {
        // Cash 45 buys both upgrades for 40, leaving 5. The refusal test shows health costs more
        // than 29 and speed more than 9, so whole-number prices that add up to 40 must be 30 and
        // 10.
        charProgression.showBox = false;
        GLvars.cash = 45;
        Script<charProgression>();
        // A click while the box is shut spends nothing; 'c' opens the box.
        Click("Current max health");
        Assert.Equal(45, GLvars.cash);
        Press("c");
        Assert.True(charProgression.showBox);
        Click("Current max health");
        Click("Current speed");
        Assert.Equal((105f, 0.055f, 5), (GLvars.maxCharHealth, GLvars.maxCharSpeed, GLvars.cash));
        Click("X");
        Assert.False(charProgression.showBox);
    }

    [Fact]
    public void UpgradeIsRefusedWhenCashIsShort()
    {
        // The box starts open. 29 cash is too little for health and 9 is too little for speed, so
        // nothing changes, and 'c' then closes the box.
        charProgression.showBox = true;
        GLvars.cash = 29;
        Script<charProgression>();
        Click("Current max health");
        Assert.Equal((100f, 29), (GLvars.maxCharHealth, GLvars.cash));
        GLvars.cash = 9;
        Click("Current speed");
        Assert.Equal((0.05f, 9), (GLvars.maxCharSpeed, GLvars.cash));
        Press("c");
        Assert.False(charProgression.showBox);
    }
}
