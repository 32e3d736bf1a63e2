using System;
using System.IO;
using UnityEngine;
using CharController;

/// <summary>
/// Starts a character and runs the special attacks named after it, frame by frame, printing
/// what the engine stand-ins saw; then saves the character's data.
/// Usage: example dwarf|monk|swordsman [special attack name ...]
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        player p = Scene.Build(args[0]);
        CharacterData data = p.characterData;
        Console.WriteLine("{0}: hp {1}, sp {2}, {3} attacks, {4} special attacks",
            data.name, data.hp, data.sp, data.attackDatas.Count, data.specialAttacks.Count);
        for (int i = 1; i < args.Length; i++) run(p, args[i]);
        p.SaveJSON();
        Console.WriteLine("saved " + Path.Combine(Application.persistentDataPath, p.characterData.name + ".json"));
    }

    // Casts one special attack and advances frames until it and its last animation are over, or
    // for two seconds when it never starts.
    static void run(player p, string spName)
    {
        Console.WriteLine("-- spAttack {0}, sp {1}", spName, p.characterData.sp);
        AudioSource speaker = p.GetComponent<AudioSource>();
        int heard = speaker.played.Count;
        int shown = -1;
        bool started = false;
        float start = Time.time;
        p.spAttack(spName);
        while (true)
        {
            int now = p.animator.currentAnimationIndex;
            bool animating = now >= 0 && p.animator.IsAnimationPlaying(p.animator.animations[now].name);
            if (animating && now != shown)
                Console.WriteLine("{0:F2} animation {1}", Time.time - start, p.animator.animations[shown = now].name);
            for (; heard < speaker.played.Count; heard++)
                Console.WriteLine("{0:F2} sound {1}", Time.time - start, speaker.played[heard].name);
            started |= p.isSPAttacking();
            if (started ? !p.isSPAttacking() && !animating : Time.time - start > 2) break;
            Engine.Frame(Scene.frameTime);
        }
        Console.WriteLine("-- {0}, position {1}, sp {2}", started ? "over" : "not cast", p.transform.position, p.characterData.sp);
    }
}
