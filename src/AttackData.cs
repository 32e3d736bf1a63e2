/*
 * One hit of an attack as public fields. SpecialAttack lists hits in order, and player's
 * special-attack coroutines read the cast sounds, the move and its easing, the hit's time, and
 * whether physics returns after the move. Json.NET rebuilds it through the marked constructor.
 */
using UnityEngine;
using Newtonsoft.Json;

namespace CharController
{
    /// <summary>
    /// One hit: how long it lasts, its forces, its move, its sounds and the object it creates.
    /// </summary>
    public class AttackData
    {
        public string name;
        // How long the hit lasts before the next one starts.
        public float time;
        public int idx;
        public Vector3[] offsets;
        public bool isBasicCombo;

        public Vector3[] attackForce;
        public Vector3[] attackForceAir;
        public Vector3[] attackForceBlock;

        /// <summary>
        /// A zero move skips the move step; otherwise x is multiplied by faceDirection.
        /// </summary>
        public Vector3 move;
        public easeType moveEase;
        public float moveSpeed;
        public float moveDelay;
        /// <summary>
        /// Above zero, the move lasts this long: moveTime 0.5 at 1/60 s frames adds 1/30 to t each
        /// frame and ends in 30 frames. At zero, moveSpeed is the share of the move done per
        /// second.
        /// </summary>
        public float moveTime;
        public float moveOffset;
        /// <summary>
        /// OnLerpEnd makes the body non-kinematic again after this hit's move only when this is
        /// true.
        /// </summary>
        public bool setGrounded;

        public float damage;
        public float damageAir;
        public float magicDamage;
        public float knockBackPower;
        public bool hitDown;
        public float hitChecking;
        public float hitFreezeTime;
        public float antiForceFreezeTime;
        public bool shakeCamWhenHit;
        public bool emitDust;
        public bool pauseParticleWhenHit;
        public bool edgeBouncing;
        public float edgeBounceTime;
        public int particleIdx;

        /// <summary>
        /// Empty rather than null by default, so a hit with no cast sounds plays none.
        /// </summary>
        public int[] castSoundIdx = new int[0];
        public float castSoundVol = 1;
        public float castSoundDelay;
        public int[] hitSoundIdx;
        public float hitSoundVol;
        public int blockSoundIdx;
        public float blockSoundVol;
        public int breakSoundIdx;
        public float breakSoundVol;

        public bool createObject;
        public string createObjectName;
        public float createObjectDelay;
        public float createObjectLifeTime;
        public float createObjectColliderStart;
        public float createObjectColliderDuration;
        public Vector3 createObjectForce;
        public Vector3 createObjectOffset;
        public CreateObjectType createObjectType;
        public ObjectAttackType createObjectAttackType;
        public int createObjectExplodeSoundIdx;
        public float createObjectExplodeSoundVol;
        public bool createObjectUseLocator;
        public bool createObjectUseLocatorRotation;

        /// <summary>
        /// Json.NET matches these five JSON properties to the parameters by name and sets the other
        /// public fields afterwards.
        /// </summary>
        [JsonConstructor]
        public AttackData(string name, float time, int idx, Vector3[] offsets, bool isBasicCombo)
        {
            this.name = name;
            this.time = time;
            this.idx = idx;
            this.offsets = offsets;
            this.isBasicCombo = isBasicCombo;
        }

        /// <summary>
        /// The shorter forms set isBasicCombo to false, and the last one also sets idx to -1.
        /// </summary>
        public AttackData(string name, float time, int idx, Vector3[] offsets)
            : this(name, time, idx, offsets, false) { }

        public AttackData(string name, float time, Vector3[] offsets)
            : this(name, time, -1, offsets, false) { }
    }
}
