using System;
using System.Collections.Generic;
using UnityEngine;
using SpriteFactory;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Runs characters built as the example builds them, noting what the stand-ins saw, and sends
// them what the animator and the physics would.
static class Play
{
    // Does act, then advances frames for that long; returns the animations that started.
    public static List<string> Run(player p, Action act, float seconds)
    {
        List<string> seen = new List<string>();
        int shown = p.animator.currentAnimationIndex;
        act();
        for (float t = 0; ; t += Scene.frameTime)
        {
            if (p.animator.currentAnimationIndex != shown)
                seen.Add(p.animator.animations[shown = p.animator.currentAnimationIndex].name);
            if (t >= seconds - Scene.frameTime / 2) return seen;
            Engine.Frame(Scene.frameTime);
        }
    }

    public static void Frames(float seconds)
    {
        for (float t = Scene.frameTime / 2; t < seconds; t += Scene.frameTime) Engine.Frame(Scene.frameTime);
    }

    // Advances frames until done holds, for five seconds at most.
    public static void Until(Func<bool> done)
    {
        for (int i = 0; i < 300 && !done(); i++) Engine.Frame(Scene.frameTime);
        if (!done()) throw new TimeoutException();
    }

    public static string Animation(player p)
    {
        return p.animator.animations[p.animator.currentAnimationIndex].name;
    }

    public static List<string> Sounds(player p)
    {
        return p.GetComponent<AudioSource>().played.ConvertAll(c => c.name);
    }

    public static void Event(player p, string animationName, string eventString)
    {
        p.OnSpriteFrameStart(new Sprite.FrameEvent { animationName = animationName, eventString = eventString });
    }

    public static Collision Contact(string tag)
    {
        return new Collision { gameObject = new GameObject(tag) { tag = tag } };
    }
}
