/*
 * Drives special attacks on freshly built characters frame by frame, then checks the animations,
 * sounds, positions, sp and physics state each attack leaves behind. Time advances only through
 * the Play helpers, so results depend on frame steps rather than wall time. The tests cover phase
 * order, the camera moving and returning, kinematic switching around rises and dives, sp cost, and
 * the cases where a cast is refused.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class SpecialAttackTests
{
    [Fact]
    public void DwarfSpAttack5WindsUpChargesAndEnds()
    {
        player p = Scene.Build("dwarf");
        // The expected end position lies on negative x for this facing.
        p.faceDirection = -1;

        // Run records each animation change during 2.5 seconds, so the list holds the three phases
        // in the order they began.
        var seen = Play.Run(p, () => p.spAttack("sp-attack5"), 2.5f);

        Assert.Equal(new[] { "sp-attack5Start", "sp-attack5", "sp-attack5End" }, seen);
        Assert.Equal(new[] { "sound15", "sound2", "sound16" }, Play.Sounds(p));
        Assert.Equal(new Vector3(-5.72f, 0, 0), p.transform.position);
        Assert.False(p.isSPAttacking());
    }

    [Fact]
    public void DwarfSpAttack3HitsInOrderDivesBouncesAndLandsOnceGroundCheckIsBack()
    {
        player p = Scene.Build("dwarf");
        Transform cam = MainControl.main.transform;
        Vector3 origin = cam.position;
        // Console output is captured to read the per-hit end messages, and the finally restores it
        // even when Until times out.
        TextWriter console = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            p.spAttack("sp-attack3");
            Play.Until(() => p.animator.IsAnimationPlaying("sp3bounce"));
        }
        finally { Console.SetOut(console); }

        Assert.Equal(new[] { "dwarf sp-attack3-1 End. ", "dwarf sp-attack3-2 End. ", "dwarf sp-attack3-3 End. ", "sp3Effect call." },
            log.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
        Assert.Equal("sound11", Play.Sounds(p)[^1]);
        Assert.NotEqual(origin, cam.position);
        // While ground checking is off, a floor contact must leave jumping set and the bounce
        // playing.
        Assert.False(p.isOnGroundChecking());

        p.jumping = true;
        p.OnCollisionEnter(Play.Contact("floor"));
        Assert.True(p.jumping);
        Assert.Equal("sp3bounce", Play.Animation(p));

        // After 0.4 seconds, ground checking, the camera and physics are all back, so the next
        // floor contact lands the dwarf.
        Play.Frames(0.4f);
        Assert.True(p.isOnGroundChecking());
        Assert.Equal(origin, cam.position);
        Assert.False(p.Rigidbody.isKinematic);
        Assert.Equal(new Vector3(-1.25f, 4.55f, 0), p.Rigidbody.velocity);
        p.OnCollisionEnter(Play.Contact("floor"));
        Assert.Equal(Vector3.zero, p.Rigidbody.velocity);
        Assert.Equal("jumpEnd", Play.Animation(p));
    }

    [Fact]
    public void MonkSpAttack3HangsAfterItsRiseAndGetsPhysicsBackAfterItsDive()
    {
        player p = Scene.Build("monk");
        Vector3 origin = MainControl.main.transform.position;

        p.spAttack("sp-attack3");
        // The monk is kinematic at the top of its rise, but by the dive's sound physics is back
        // while the attack still runs.
        Play.Until(() => p.transform.position.y >= 3);
        Assert.True(p.Rigidbody.isKinematic);
        Play.Until(() => Play.Sounds(p).Contains("sound5"));

        Assert.True(p.isSPAttacking());
        Assert.False(p.Rigidbody.isKinematic);
        Assert.NotEqual(origin, MainControl.main.transform.position);
    }

    [Fact]
    public void SwordsmanSpAttack3CostsStartsLateAndNothingIsCastWhileItLeadsRunsCoolsOrSpIsShort()
    {
        player p = Scene.Build("swordsman");

        p.spAttack("sp-attack3");
        // The cast leaves 45 sp, and the sp-attack4 call right after must not replace the attack
        // that is already leading.
        Assert.Equal(45, p.characterData.sp);
        p.spAttack("sp-attack4");
        // sound12 is absent after 0.1 seconds but present after 0.2 seconds, which shows the
        // attack's effect starts late.
        Play.Frames(0.1f);
        Assert.DoesNotContain("sound12", Play.Sounds(p));
        Play.Frames(0.1f);
        Assert.Contains("sound12", Play.Sounds(p));
        Assert.Equal("sp-attack3", Play.Animation(p));

        p.spAttack("sp-attack3");
        Play.Until(() => !p.isSPAttacking());
        // A recast right after the attack ends is refused, so sp stays at 45.
        p.spAttack("sp-attack3");
        Assert.Equal(45, p.characterData.sp);

        Play.Frames(1);
        // After a second of waiting, 30 sp is too little, so nothing is spent or started.
        p.characterData.sp = 30;
        p.spAttack("sp-attack3");
        Play.Frames(0.2f);
        Assert.Equal(30, p.characterData.sp);
        Assert.False(p.isSPAttacking());
    }

    [Fact]
    public void SwordsmanSpAttack2RiseEndsWithPhysicsBack()
    {
        player p = Scene.Build("swordsman");

        p.spAttack("sp-attack2");
        Play.Until(() => p.transform.position.y >= 2.4f);

        Assert.True(p.isSPAttacking());
        Assert.False(p.Rigidbody.isKinematic);
    }

    [Fact]
    public void NothingIsCastByAnUnknownNameOrWhileRecovering()
    {
        player p = Scene.Build("monk");

        p.spAttack("sp-attack9");
        // An unknown name starts nothing, and the index stays at -1.
        Assert.Equal(-1, p.animator.currentAnimationIndex);

        p.animator.Play("hit1");
        p.spAttack("sp-attack1");
        Assert.Equal("hit1", Play.Animation(p));
        // After the hit animation has been waited out, the same call casts and costs sp.
        Play.Frames(0.6f);
        p.spAttack("sp-attack1");

        Assert.Equal("sp-attack1", Play.Animation(p));
        Assert.Equal(45, p.characterData.sp);
    }
}
