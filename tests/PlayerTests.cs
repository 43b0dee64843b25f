/*
 * Checks the player's movement, jumping, fire power and platform riding, and the question box, by
 * opening world1Level1 and issuing Run commands or calls on PlayerController. The player is placed
 * by setting its transform's position, which decides whether it counts as on the ground or below
 * the box. Fire power comes either from the saved canFire value before Open or from the ball the
 * question box frees.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class PlayerTests : GameTest
{
    [Fact]
    public void PlayerMovesTurnsJumpsOnlyFromTheGroundAndCannotFireWithoutThePower()
    {
        Open("world1Level1");
        PlayerController player = Get<PlayerController>("Player");
        Run("call Player Move -1");
        // Move -1 gives an x velocity of -210 times the frame's length and flips the x scale to
        // -1.
        Assert.Equal(-210 * Program.FrameSeconds, player.RB.velocity.x, 3);
        Assert.Equal(-1, player.transform.localScale.x);
        Run("button Jump");
        // From the ground the jump sets y velocity 9, and HeadStomper stays inactive.
        Assert.Equal(9, player.RB.velocity.y, 3);
        Assert.True(player.jumpSoundEffect.isPlaying);
        Assert.False(player.HeadStomper.gameObject.activeSelf);

        player.transform.position = new Vector3(0, 5, 0);
        Run("button Jump");
        // At y 5 the jump must leave the earlier 9 unchanged, and HeadStomper is active while the
        // player is in the air.
        Assert.Equal(9, player.RB.velocity.y, 3);
        Assert.True(player.HeadStomper.gameObject.activeSelf);
        Run("frames 10");
        Run("button Fire1");
        Run("frames 10");
        // Without a saved canFire, Fire1 makes no fireball.
        Assert.Null(GameObject.Find("FireBall(Clone)"));
    }

    [Fact]
    public void FirePowerComesFromTheSaveOrTheBoxBallFiresInTurnAndCanBeLost()
    {
        PlayerPrefs.SetInt("canFire", 1);
        Open("world1Level1");
        PlayerController player = Get<PlayerController>("Player");
        Assert.True(player.canfire);
        Run("frames 5");
        Run("button Fire1");
        Run("button Fire1");
        // Two presses right away make no ball; after five more frames exactly one FireBall clone
        // exists, at the fire point.
        Assert.Null(GameObject.Find("FireBall(Clone)"));
        Run("frames 5");
        Assert.Equal(player.firePoint.position, Object.FindObjectsOfType<GameObject>().Single(o => o.name == "FireBall(Clone)").transform.position);

        player.StartCoroutine(player.getBall2());
        Run("frames 20");
        // getBall2 keeps the power for 20 frames and takes it away on the next one, going back to
        // the plain Player animator.
        Assert.True(player.canfire);
        Run("frames 1");
        Assert.False(player.canfire);
        Assert.Equal("Player", player.anim.runtimeAnimatorController.name);

        PlayerPrefs.SetInt("canFire", 0);
        // With canFire back at 0, a hit on the box and 10 frames free its ball; touching it saves
        // canFire 1, destroys the ball and switches to the Player_canFire animator.
        Run("collide QuestionBox Player");
        Run("frames 10");
        Run("trigger Ball Player");
        Assert.Equal(1, PlayerPrefs.GetInt("canFire"));
        Assert.Null(GameObject.Find("Ball"));
        Assert.True(player.canfire);
        Assert.Equal("Player_canFire", player.anim.runtimeAnimatorController.name);
    }

    [Fact]
    public void PlayerRidesAMovingPlatformUntilItLeaves()
    {
        Open("world1Level1");
        Transform player = GameObject.Find("Player").transform;
        Run("collide Player Platform");
        Assert.Equal("Platform", player.parent.name);
        float x = player.position.x;
        Run("frames 10");
        // Colliding parents the player to the platform, so it rides along: 10 frames move it 0.4
        // in x, that is 0.04 a frame, and leaving clears the parent.
        Assert.Equal(x + 0.4f, player.position.x, 3);
        Run("leave Player Platform");
        Assert.Null(player.parent);
    }

    [Fact]
    public void QuestionBoxHitFromBelowSoundsChangesAndFreesItsBall()
    {
        Open("world1Level1");
        QuestionBox box = Get<QuestionBox>("QuestionBox");
        SpriteRenderer look = box.GetComponent<SpriteRenderer>();
        Transform ball = box.shotBall.transform;
        Transform player = GameObject.Find("Player").transform;
        player.position = new Vector3(2, 3, 0);
        Run("collide QuestionBox Player");
        // At (2, 3) the hit does not count as from below, so no sound plays.
        Assert.False(box.SoundEffect.isPlaying);

        player.position = Vector3.zero;
        Run("collide QuestionBox Player");
        // From the origin both sounds play; after 10 frames the sprite is OnBoxedHited and the
        // ball is a takeable trigger.
        Assert.True(box.SoundEffect.isPlaying && box.soundEffect2.isPlaying);
        Assert.Equal("QuestionBox", look.sprite.name);
        Run("frames 10");
        Assert.Same(box.OnBoxedHited, look.sprite);
        Assert.True(ball.GetComponent<CircleCollider2D>().isTrigger && ball.GetComponent<FindshootBall>().canTake);
        float y = ball.position.y;
        Run("frames 5");
        // In 5 more frames the ball rises by at least 0.01 toward MoveTo without passing it.
        Assert.InRange(ball.position.y, y + 0.01f, box.MoveTo.position.y);

        box.SoundEffect.isPlaying = box.soundEffect2.isPlaying = false;
        Run("collide QuestionBox Player");
        Assert.True(box.SoundEffect.isPlaying);
        // With the sounds reset, a second hit plays only SoundEffect, so soundEffect2 belongs to
        // the first hit alone.
        Assert.False(box.soundEffect2.isPlaying);
    }
}
