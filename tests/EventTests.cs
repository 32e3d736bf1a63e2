/*
 * xUnit tests that build a character with Scene.Build, fire its frame events, collisions or
 * special attacks through the Play helpers, and check the particle copies, sounds, rigidbody,
 * animation and camera that result. Every Scene.Build adds to the same static scene list, and
 * Time.time and MainControl.main are static too. So each test sees the clock and the objects left
 * by earlier ones.
 */
using UnityEngine;
using SpriteFactory;
using Xunit;

public class EventTests
{
    [Fact]
    public void DwarfBlockHitFlashesAndBlinksWhileInvincibleForAWhile()
    {
        player p = Scene.Build("dwarf");
        p.transform.position = new Vector3(1, 2, 0);
        Renderer look = p.GetComponent<Renderer>();

        Play.Event(p, "blockhit", "ShieldImpact");
        // Instantiate appends its copy, named after the prefab plus (Clone), to the end of the
        // scene list, so the last entry is the flash.
        GameObject flash = GameObject.scene[^1];
        Assert.Equal("particle3(Clone)", flash.name);
        Assert.Equal(p.transform.position, flash.transform.position);
        Assert.NotNull(flash.GetComponent<ParticleSystem>());

        Play.Event(p, "blockhit", "setInvincible");
        bool blinked = false;
        // Thirty frames of 1/60 s are 0.5 s, and Frames(0.6f) brings the total to 1.1 s, either
        // side of the 1 s default invincibleTime.
        for (int i = 0; i < 30; i++)
        {
            Engine.Frame(Scene.frameTime);
            blinked |= !look.enabled;
        }
        Assert.True(p.invincible);
        Assert.True(blinked);
        Play.Frames(0.6f);
        Assert.False(p.invincible);
        Assert.True(look.enabled);
    }

    [Fact]
    public void MonkSpExplodeByItsFacingAndSp3EffectShakesTheCameraBack()
    {
        player p = Scene.Build("monk");
        p.faceDirection = -1;
        p.transform.position = new Vector3(1, 0, 0);
        Transform cam = MainControl.main.transform;
        Vector3 origin = cam.position;

        Play.Event(p, "sp-attack4", "spExplode");
        Play.Event(p, "sp-attack3", "sp3Effect");

        Assert.Equal("particle4(Clone)", p.childEffect.gameObject.name);
        Assert.Equal(new Vector3(1 - 2.45f, 0.315f, 0), p.childEffect.transform.position);
        Assert.Equal(new[] { "sound15", "sound5" }, Play.Sounds(p));
        Assert.NotEqual(origin, cam.position);
        // shake keeps going while Time.time is before its end, 0.25 s of shakeTime after the call,
        // then puts the camera back at the origin it recorded.
        Play.Frames(0.3f);
        Assert.Equal(origin, cam.position);

        // A shake that comes in the frame the last one ends, before its coroutine's last step.
        Play.Event(p, "sp-attack3", "sp3Effect");
        // This puts Time.time at the first shake's end while _shaking is still true. The next call
        // therefore only moves _shakeEnd later and starts no second coroutine, which would record
        // the displaced position as its origin.
        Time.time += MainControl.main.shakeTime;
        Play.Event(p, "sp-attack3", "sp3Effect");
        Play.Frames(0.3f);
        Assert.Equal(origin, cam.position);
    }

    [Fact]
    public void SwordsmanFrameEvents()
    {
        player p = Scene.Build("swordsman");
        p.transform.position = new Vector3(0, 3, 0);

        Play.Event(p, "jump-attack2", "jump-attack2Hold");
        Assert.Equal(new Vector3(0, 4, 0), p.Rigidbody.velocity);
        Play.Event(p, "sp-attack3", "sp3Voice");
        Play.Event(p, "sp-attack3", "spExplode");
        Assert.Equal(new[] { "sound12", "sound6" }, Play.Sounds(p));
        Assert.Equal(new Vector3(0, 3 - 1.77f, 0), p.childEffect.transform.position);
        Play.Event(p, "jump", "playFalling");
        Assert.Equal("falling", Play.Animation(p));
    }

    [Fact]
    public void SwordsmanJumpAttack2LandsHardOtherContactsGoToTheBase()
    {
        player p = Scene.Build("swordsman");
        p.jumping = true;
        p.animator.Play("jump-attack2");

        p.OnCollisionEnter(Play.Contact("wall"));
        Assert.True(p.jumping);
        Assert.Equal("jump-attack2", Play.Animation(p));

        p.Rigidbody.velocity = new Vector3(0, -30, 0);
        p.OnCollisionEnter(Play.Contact("floor"));
        Assert.Equal(Vector3.zero, p.Rigidbody.velocity);
        Assert.False(p.jumping);
        Assert.Equal("jump-attack2End", Play.Animation(p));
        Assert.Equal(new[] { "sound6" }, Play.Sounds(p));

        p.jumping = true;
        p.animator.Play("jump");
        p.OnCollisionEnter(Play.Contact("floor"));
        Assert.False(p.jumping);
        Assert.Equal("jump", Play.Animation(p));
    }

    [Fact]
    public void SwordsmanSpAttack2LandsOnlyInItsLastFourFrames()
    {
        player p = Scene.Build("swordsman");
        // Added before the cast, so Play finds it instead of adding the 10-frame default: 20
        // frames at 20 per second.
        p.animator.animations.Add(new Sprite.Animation { name = "sp-attack2", frameCount = 20 });
        p.spAttack("sp-attack2");
        p.Rigidbody.velocity = new Vector3(0, 1, 0);

        // Frame 15 of 20 is outside the last four, 16 to 19, so this landing changes neither the
        // animation nor the velocity.
        Play.Until(() => p.animator.currentFrameIndex == 15);
        p.OnCollisionEnter(Play.Contact("floor"));
        Assert.Equal("sp-attack2", Play.Animation(p));
        Assert.NotEqual(Vector3.zero, p.Rigidbody.velocity);

        Play.Until(() => p.animator.currentFrameIndex == 16);
        p.OnCollisionEnter(Play.Contact("floor"));
        Assert.Equal("jumpEnd", Play.Animation(p));
        Assert.Equal(Vector3.zero, p.Rigidbody.velocity);
    }
}
