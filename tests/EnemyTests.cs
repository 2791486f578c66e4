/*
 * Checks the melee and ranged enemies, the boss, the practice box and the enemy shots by building
 * each in an empty scene through Game's helpers, stepping Host frames, then reading positions,
 * shared GLvars fields and what is still live. Timing checks bracket a moment between two frame
 * counts at 60 frames per second. Script state lives in static fields that outlive Host.Reset, so
 * a test that resets midway clears by hand the flags it had set.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EnemyTests : Game
{
    [Fact]
    public void MeleeEnemyWalksToThePlayerHurtsAndDropsTreasure()
    {
        GameObject player = Host.Spawn("player", 0, 1);
        GLvars.playerX = 0;
        monsterReal enemy = Script<monsterReal>(2, 1);
        Host.Frame();
        // One frame moves the enemy 0.02 toward the player's recorded x of 0.
        Assert.Equal(1.98f, enemy.transform.position.x, 4);
        Assert.True(monsterReal.left && !monsterReal.right);
        Frames(50);
        Assert.Equal(90, GLvars.charHealth);
        Assert.Equal(-0.7f, player.transform.position.x, 4);
        GLvars.playerX = -7;
        float x = enemy.transform.position.x;
        Host.Frame();
        Assert.Equal(x, enemy.transform.position.x);
        enemy.health = 3;
        Host.Frame();
        // Each check on the health bar runs one frame after the health changes, since the sprite
        // only follows on the next Update.
        Assert.Same(enemy.healthOp[0], enemy.healthBar.GetComponent<SpriteRenderer>().sprite);
        enemy.health = 0;
        Host.Frame();
        Assert.False(Live(enemy));
        // The treasure placeholder is named after its field and kept out of the scene, and
        // Host.Copy keeps that name, so the only live "treasure" is the dropped copy.
        Assert.Equal(x, Named("treasure").Single().transform.position.x);
    }

    [Fact]
    public void RangedEnemyFiresTowardThePlayerEveryFiveSeconds()
    {
        GLvars.playerX = 3;
        monsterReal1 enemy = Script<monsterReal1>(0, 1);
        // 290 frames is about 4.83 s and 310 is about 5.17 s, so the first shot falls between
        // them.
        Frames(290);
        Assert.Empty(Named("bullet"));
        Frames(20);
        Assert.Single(Named("bullet"));
        Assert.True(enemyBulletScript.right && apolloBullet.right && calypsoBullet.right && sirenBullet.right);
        GLvars.playerX = -3;
        Frames(300);
        Assert.Equal(2, Named("bullet").Length);
        Assert.False(enemyBulletScript.right || apolloBullet.right || calypsoBullet.right || sirenBullet.right);
        enemy.health = 3;
        Host.Frame();
        Assert.Same(enemy.healthOp[0], enemy.healthBar.GetComponent<SpriteRenderer>().sprite);
    }

    [Fact]
    public void BossChasesBetweenItsBarriersWalksHomeAndDies()
    {
        GLvars.level2 = true;
        monsterReal2 boss = Boss();
        GLvars.playerX = 3;
        Host.Frame();
        Assert.Equal(50, boss.health);
        Frames(49);
        // Fifty frames at 0.02 each take the boss from x 0 to x 1.
        Assert.Equal(1f, boss.transform.position.x, 3);
        GLvars.playerX = 6;
        Frames(60);
        // With the player past the barrier at 5, sixty frames are enough to walk the 1.2 back
        // home, to just under x 0.
        Assert.InRange(boss.transform.position.x, -0.02f, 0);
        Assert.False(monsterReal2.monsterSeen);
        boss.health = 0;
        Host.Frame();
        Assert.False(Live(boss));
        Assert.Single(Named("treasure"));
        Assert.Equal(true, GLvars.monsterDead);
        Assert.Null(Host.levelAsked);
    }

    /// <summary>A boss at x 0 between barriers at -5 and 5.</summary>
    static monsterReal2 Boss()
    {
        monsterReal2 boss = Script<monsterReal2>(0, 1, "monster2");
        // The barriers are placeholders kept out of the scene, so only their positions count, not
        // their colliders.
        boss.barrier.transform.position = new Vector3(-5, 1, 0);
        boss.barrier2.transform.position = new Vector3(5, 1, 0);
        return boss;
    }

    [Fact]
    public void BossHealthAndFireRateGoByLevelAndLevelEightOffersOnceAtHalfHealth()
    {
        GLvars.level5 = true;
        GLvars.playerX = 0.5f;
        GLvars.playerY = 1;
        monsterReal2 boss = Boss();
        Frames(290);
        Assert.Equal(100, boss.health);
        GLvars.playerY = 2;
        Frames(20);
        Assert.Empty(Named("bullet"));
        GLvars.playerY = 1;
        Frames(300);
        Assert.Single(Named("bullet"));

        // Reset empties the scene but keeps level5, so it is switched off before level8 is set.
        Host.Reset();
        GLvars.level5 = false;
        GLvars.level8 = true;
        boss = Boss();
        // 110 and 130 frames bracket two seconds, a shorter gap than the five seconds of level 5.
        Frames(110);
        Assert.Equal(150, boss.health);
        Assert.Empty(Named("bullet"));
        Frames(20);
        Assert.Single(Named("bullet"));
        instructionScript.closed = true;
        boss.health = 76;
        // At 76 nothing is offered; the offer comes at 75, half of 150, and only once.
        Host.Frame();
        Assert.False(GLvars.ask);
        boss.health = 75;
        Host.Frame();
        Assert.True(GLvars.ask && !instructionScript.closed);
        GLvars.ask = false;
        Host.Frame();
        Assert.False(GLvars.ask);
        boss.health = 0;
        Host.Frame();
        Assert.Equal("endConvo", Host.levelAsked);
    }

    [Fact]
    public void PracticeBoxPushesThePlayerBackAndBreaksBelowTen()
    {
        GameObject player = Host.Spawn("player", 0, 1);
        testMonsterScript box = Script<testMonsterScript>(2, 1, "monster");
        Host.Frame();
        Assert.Equal(50, testMonsterScript.health);
        // At x 1.2 the two 1-wide boxes are 0.8 apart, under the 1 that makes them overlap.
        player.transform.position = new Vector3(1.2f, 1, 0);
        Host.Frame();
        Assert.Equal(0.5f, player.transform.position.x, 4);
        testMonsterScript.health = 10;
        Host.Frame();
        Assert.True(Live(box));
        testMonsterScript.health = 9;
        // The box outlives health 10 and breaks at 9.
        Host.Frame();
        Assert.False(Live(box));
        Assert.Equal(2, Named("treasure").Single().transform.position.x);
    }

    [Fact]
    public void EnemyShotsFlyAsLatchedAndHitThePlayer()
    {
        GameObject player = Host.Spawn("player", 2, 1);
        Fly(Shot<enemyBulletScript>(true));
        Assert.Equal(90, GLvars.charHealth);
        player.transform.position = new Vector3(-2, 1, 0);
        apolloBullet arrow = Shot<apolloBullet>(false);
        // Spawn names the object after its tag, so the copy is counted by Named("blinder").
        arrow.blinder = Host.Prefab(Host.Spawn("blinder", 0, 5));
        arrow.blinder.AddComponent<blinderScript>();
        Fly(arrow);
        Assert.Equal(75, GLvars.charHealth);
        Fly(Shot<calypsoBullet>(false));
        player.transform.position = new Vector3(2, 1, 0);
        // The player returns to x 2 before the siren shot, which flies right.
        Assert.Equal((60f, true), (GLvars.charHealth, GLvars.confused));
        Fly(Shot<sirenBullet>(true));
        Assert.Equal((45f, true), (GLvars.charHealth, GLvars.slow));
        Assert.Single(Named("blinder"));
        Frames(120);
        Assert.Empty(Named("blinder"));

        GameObject wall = Host.Spawn("Untagged", 1, 1);
        // The wall at x 1 is hit before the player at 2, so the health stays at 45.
        wall.collider.isTrigger = true;
        Fly(Shot<enemyBulletScript>(true));
        Assert.Equal(45, GLvars.charHealth);
    }

    /// <summary>A shot at x 0 that latched its direction at spawn, though the shared flags turn after.</summary>
    static T Shot<T>(bool right) where T : MonoBehaviour, new()
    {
        // The four shared flags are set before the first frame runs Start, then flipped, so a shot
        // that flies the right way kept its own direction.
        enemyBulletScript.right = apolloBullet.right = calypsoBullet.right = sirenBullet.right = right;
        T shot = Script<T>(0, 1);
        Host.Frame();
        enemyBulletScript.right = apolloBullet.right = calypsoBullet.right = sirenBullet.right = !right;
        return shot;
    }

    static void Fly(MonoBehaviour shot)
    {
        // Thirty frames is the time each shot gets to land or leave.
        Frames(30);
        Assert.False(Live(shot));
    }
}
