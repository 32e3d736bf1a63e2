using System;
using UnityEngine;
using SpriteFactory;

/// <summary>
/// The host's part: the scene as Unity would hold it, a camera with MainControl and one
/// character with its body, speaker, look and sprite, and blank placeholder clips and prefabs.
/// </summary>
public static class Scene
{
    public const float frameTime = 1f / 60;

    public static player Build(string character)
    {
        new GameObject("Main Camera").AddComponent<MainControl>();
        GameObject body = new GameObject(character);
        body.AddComponent<Rigidbody>();
        body.AddComponent<AudioSource>();
        body.AddComponent<Renderer>();
        body.AddComponent<Sprite>();
        player p = character switch
        {
            "dwarf" => body.AddComponent<dwarf>(),
            "monk" => body.AddComponent<monk>(),
            "swordsman" => body.AddComponent<swordsman>(),
            _ => throw new ArgumentException("no character " + character + ": dwarf, monk or swordsman"),
        };
        p.sounds = new AudioClip[20];
        for (int i = 0; i < p.sounds.Length; i++) p.sounds[i] = new AudioClip { name = "sound" + i };
        p.particles = new GameObject[5];
        for (int i = 0; i < p.particles.Length; i++)
        {
            p.particles[i] = new GameObject("particle" + i);
            p.particles[i].AddComponent<ParticleSystem>();
        }
        Engine.Frame(frameTime);
        return p;
    }
}
