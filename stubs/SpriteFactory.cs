// Stand-in for the SpriteFactory sprite animation asset (outside code): a small working Sprite
// component. The art is missing, so each animation is a blank placeholder with a frame count
// and a rate, and the sprite sends no frame events of its own.
using System.Collections.Generic;
using UnityEngine;

namespace SpriteFactory
{
    public class Sprite : MonoBehaviour
    {
        public class FrameEvent
        {
            public string animationName;
            public string eventString;
        }

        public class Animation
        {
            public string name;
            public int frameCount = 10;
            public float frameRate = 20;
        }

        // Set by the host; a name played without one gets the plain default above.
        public List<Animation> animations = new List<Animation>();
        public int currentAnimationIndex = -1;
        public int currentFrameIndex;
        float _time;
        bool _playing;

        public void Play(string name)
        {
            currentAnimationIndex = animations.FindIndex(a => a.name == name);
            if (currentAnimationIndex < 0)
            {
                animations.Add(new Animation { name = name });
                currentAnimationIndex = animations.Count - 1;
            }
            currentFrameIndex = 0;
            _time = 0;
            _playing = true;
        }

        public bool IsAnimationPlaying(string name)
        {
            return _playing && animations[currentAnimationIndex].name == name;
        }

        public int[] GetAnimationFrameCounts()
        {
            return animations.ConvertAll(a => a.frameCount).ToArray();
        }

        // Locators sit at the sprite's position.
        public Transform GetLocator(string name)
        {
            return transform;
        }

        void Update()
        {
            if (!_playing) return;
            _time += Time.deltaTime;
            Animation current = animations[currentAnimationIndex];
            currentFrameIndex = (int)(_time * current.frameRate);
            if (currentFrameIndex >= current.frameCount)
            {
                currentFrameIndex = current.frameCount - 1;
                _playing = false;
            }
        }
    }
}
