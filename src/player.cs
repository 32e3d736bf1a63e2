using System.Collections;
using UnityEngine;
using CharController;
using SpriteFactory;

/// <summary>
/// Base of the characters: their data, special attacks, sounds and effects, and the engine and
/// animator events the characters build on.
/// </summary>
public abstract class player : MonoBehaviour
{
    public CharacterData characterData = new CharacterData();
    public float totalHitCountTime;
    public float speed;
    public int maxCombo;
    public float getItemRange;
    public float blockLockTime;
    // 1 faces right, -1 left.
    public int faceDirection = 1;
    public Sprite animator;
    public Rigidbody Rigidbody;
    public ParticleSystem childEffect;

    // Set in the scene: the clips playSound plays and the prefabs emitParticleSystem copies.
    public AudioClip[] sounds;
    public GameObject[] particles;

    public bool jumping;
    public bool invincible;
    public float invincibleTime = 1f;

    bool _spAttacking;
    bool _groundChecking = true;
    SpecialAttack _runningSP;

    public virtual void Start()
    {
        animator = GetComponent<Sprite>();
        Rigidbody = GetComponent<Rigidbody>();
    }

    public virtual void OnGUI() { }

    public virtual void OnSpriteFrameStart(Sprite.FrameEvent frameEvent) { }

    public abstract void SaveJSON();
    public abstract void LoadJSON();
    public abstract void DeleteData();

    //========================================================================================
    // A short lead before the first hit.
    public virtual void spAttack(string spName)
    {
        spAttack(spName, 0.1f);
    }

    /// <summary>
    /// Casts the named special attack unless there is none, one is running, the character is
    /// recovering, it cools down or sp is short; it runs from the cast and starts its hits after
    /// delay seconds.
    /// </summary>
    public void spAttack(string spName, float delay)
    {
        SpecialAttack sp = characterData.specialAttacks.Find(s => s.name == spName);
        if (sp == null || isSPAttacking() || isRecoverying() || characterData.isSkillCoolingDown(spName)
            || characterData.sp < sp.spCost)
            return;
        characterData.sp -= sp.spCost;
        sp.coolDownEnd = Time.time + sp.coolDownTime;
        _spAttacking = true;
        animator.Play(spName);
        if (sp.castSPEffect)
        {
            playSound(characterData.spCastSoundIdx);
            emitParticleSystem(characterData.spCastParticleIdx, transform.position, true, false);
        }
        StartCoroutine(castSPAttack(delay, sp));
    }

    IEnumerator castSPAttack(float delay, SpecialAttack sp)
    {
        yield return new WaitForSeconds(delay);
        yield return startSPAttack(-1, Vector3.zero, sp);
    }

    /// <summary>
    /// Runs the hits in order: cast sounds, the move, then the hit's time. The int and the
    /// Vector3 are kept as the callers pass them; no line gives them a meaning.
    /// </summary>
    public IEnumerator startSPAttack(int idx, Vector3 position, SpecialAttack sp)
    {
        _spAttacking = true;
        _runningSP = sp;
        for (int i = 0; i < sp.attackDatas.Count; i++)
        {
            AttackData hit = sp.attackDatas[i];
            playSoundDelay(hit.castSoundIdx, hit.castSoundVol, hit.castSoundDelay);
            if (hit.move != Vector3.zero)
                yield return lerpMove(hit, i);
            yield return new WaitForSeconds(hit.time);
        }
        Rigidbody.isKinematic = false;
        _spAttacking = false;
    }

    // Moves by hit.move (x by facing) over moveTime, or at moveSpeed; a velocity move drives the
    // body instead, a lerped one holds it kinematic while it runs.
    IEnumerator lerpMove(AttackData hit, int hitIdx)
    {
        yield return new WaitForSeconds(hit.moveDelay);
        Vector3 from = transform.position;
        Vector3 move = new Vector3(hit.move.x * faceDirection, hit.move.y, hit.move.z);
        bool byVelocity = hit.moveEase == easeType.velocity;
        Rigidbody.isKinematic = !byVelocity;
        float t = 0;
        while (t < 1)
        {
            t += hit.moveTime > 0 ? Time.deltaTime / hit.moveTime : Time.deltaTime * hit.moveSpeed;
            if (t > 1) t = 1;
            if (byVelocity) Rigidbody.velocity = move;
            else transform.position = from + move * t;
            if (t < 1) yield return null;
        }
        OnLerpEnd(hit.name, hitIdx);
    }

    public bool isSPAttacking()
    {
        return _spAttacking;
    }

    public bool isRecoverying()
    {
        foreach (string name in characterData.recoverySpriteName)
            if (animator.IsAnimationPlaying(name)) return true;
        return false;
    }

    public bool isOnGroundChecking()
    {
        return _groundChecking;
    }

    //========================================================================================
    public void playSound(int idx)
    {
        playSound(idx, 1f);
    }

    // An index below 0 plays nothing.
    public void playSound(int idx, float vol)
    {
        if (idx >= 0) GetComponent<AudioSource>().PlayOneShot(sounds[idx], vol);
    }

    public void playSoundDelay(int[] idx, float vol)
    {
        foreach (int i in idx) playSound(i, vol);
    }

    public void playSoundDelay(int[] idx, float vol, float delay)
    {
        StartCoroutine(soundDelay(idx, vol, delay));
    }

    IEnumerator soundDelay(int[] idx, float vol, float delay)
    {
        yield return new WaitForSeconds(delay);
        playSoundDelay(idx, vol);
    }

    /// <summary>
    /// Places a copy of particle prefab idx at position. The two flags are kept as the callers
    /// pass them; no line gives them a meaning.
    /// </summary>
    public GameObject emitParticleSystem(int idx, Vector3 position, bool flagA, bool flagB)
    {
        GameObject effect = Instantiate(particles[idx]);
        effect.transform.position = position;
        return effect;
    }

    public IEnumerator setInvincible()
    {
        invincible = true;
        yield return new WaitForSeconds(invincibleTime);
        invincible = false;
    }

    // Blinks the character while it is invincible.
    public IEnumerator invincibleEffect()
    {
        Renderer look = GetComponent<Renderer>();
        while (invincible)
        {
            look.enabled = !look.enabled;
            yield return new WaitForSeconds(0.05f);
        }
        look.enabled = true;
    }

    // No ground check for that long. The flag is kept as the callers pass it.
    public IEnumerator disableGroundCheck(float seconds, bool flag)
    {
        _groundChecking = false;
        yield return new WaitForSeconds(seconds);
        _groundChecking = true;
    }

    public void setJumpingFalse()
    {
        jumping = false;
    }

    //========================================================================================
    /// <summary>
    /// A move of the running special attack ended: after a setGrounded hit physics is given back;
    /// after any other the body stays kinematic and hangs in the air.
    /// </summary>
    public virtual void OnLerpEnd(string actionName, int lerpIdx)
    {
        if (_runningSP.attackDatas[lerpIdx].setGrounded) Rigidbody.isKinematic = false;
    }

    // A floor contact while ground checking is a normal landing.
    public virtual void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "floor" && isOnGroundChecking()) setJumpingFalse();
    }
}
