using System;
using System.Collections.Generic;
using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Starts characters as the example does and runs frames, noting what the stand-ins saw.
static class Play
{
    // Advances frames for that long; returns the animations that started on the way.
    public static List<string> Frames(player p, float seconds)
    {
        List<string> seen = new List<string>();
        int shown = p.animator.currentAnimationIndex;
        for (float t = 0; t < seconds - Scene.frameTime / 2; t += Scene.frameTime)
        {
            Engine.Frame(Scene.frameTime);
            if (p.animator.currentAnimationIndex != shown)
                seen.Add(p.animator.animations[shown = p.animator.currentAnimationIndex].name);
        }
        return seen;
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
}
