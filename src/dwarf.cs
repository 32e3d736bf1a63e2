/*
 * Defines a playable character class whose setup fills the shared characterData with stats,
 * movement and defence tuning, a four-hit basic combo, extra attacks, input commands and five
 * special moves. Start calls CreateData, which calls initAttackData, and only then runs
 * base.Start, so the base class begins with this data in place. Save, load and delete go through
 * characterData using one file name. Special move sp-attack5 runs its own coroutine before handing
 * off to startSPAttack. The event overrides chain its ending, and the bounce and landing after
 * sp-attack3, through OnLerpEnd, OnSpriteFrameStart and OnCollisionEnter, sharing the
 * _sp5Attacking flag.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using CharController;
using SpriteFactory;
using DG.Tweening;

/// <summary>
/// The initData interface is satisfied through CreateData. Every other public override here adjusts
/// or extends the behaviour inherited from player.
/// </summary>
public class dwarf : player, initData
{
    /// <summary>
    /// Within this class, _sp5Attacking is set true when spAttack5 starts. It is cleared when a
    /// recovery state interrupts the start animation, or when OnLerpEnd sees sp-attack5-1 end.
    /// _isSP3Preparing is declared with its initial value only.
    /// </summary>
    bool _isSP3Preparing = false, _sp5Attacking = false;

    /// <summary>
    /// The constructor does nothing. All data setup happens in Start through CreateData.
    /// </summary>
    public dwarf() { }

    /// <summary>
    /// Sets the per-instance tuning that lives outside characterData, then the core stats, then
    /// delegates every list and move definition to initAttackData. Start calls it before
    /// base.Start.
    /// </summary>
    public void CreateData()
    {
        // This logs maxCombo before the assignment a few lines below, so it shows the value the
        // field held on entry, not 4.
        print("Started. maxCombo=" + maxCombo);
        totalHitCountTime = 4;
        // This speed field is separate from characterData.speed, which initAttackData sets to
        // 3.45.
        speed = 2.98f;
        // Four matches the four basic combo entries, attack1 to attack4, that initAttackData adds
        // first at indexes 0 to 3.
        maxCombo = 4;
        getItemRange = 3.5f;

        // stat data
        characterData.level = 0;
        // hp equals maxHp and sp equals maxSp, so the character starts with both pools full.
        characterData.hp = 95f;
        characterData.maxHp = 95f;
        characterData.sp = 70f;
        characterData.maxSp = 70f;
        // initAttackData assigns spRecovery again with the same value 1, so the final value does
        // not change.
        characterData.spRecovery = 1f;
        characterData.next = 50;
        characterData.STR = 14;
        characterData.DEF = 0;
        characterData.DEX = 0;

        // initAttackData builds new attack and special-attack lists. Calling CreateData again
        // therefore replaces earlier entries instead of appending to them.
        initAttackData();
    }

    //========================================================================================
    public void initAttackData()
    {
        // init
        CharController.AttackData tData;

        // time
        blockLockTime = 3f;

        // character data
        characterData.name = "Dwarf";
        // Inventory capacity is set to four slots.
        characterData.inventory.maxSpace = 4;

        // action data
        characterData.dodgeEnable = false;
        // Dodge is disabled while block is enabled. The dodge distance, dust and sound values
        // below are still filled in.
        characterData.blockEnable = true;

        // These are fresh empty lists. The hard-coded indexes used later, such as attackDatas[6]
        // and specialAttacks[4], depend on counting from zero here.
        characterData.attackDatas = new List<CharController.AttackData>();
        characterData.specialAttacks = new List<CharController.SpecialAttack>();

        // This is characterData.speed, a different value from the speed field set in CreateData.
        characterData.speed = 3.45f;
        characterData.dodgeDustIdx = 1;
        characterData.dodgeDistant = new Vector3(3.2f, 0, 0);
        characterData.dodgeDustPos = new Vector3(0, -1.1f, 0);
        characterData.dodgeSoundIdx = 7;

        // ep starts equal to maxEp at 100. The run, block and blocked-hit costs set below are 17,
        // 40 and 25.
        characterData.ep = 100;
        characterData.maxEp = 100;
        characterData.epRecovery = 32;
        characterData.epRecoveryMove = 12;

        characterData.jumpEnable = true;
        characterData.jumpDelay = 0.2f;
        characterData.jumpPowerX = 3.15f;
        characterData.jumpPowerY = 6.15f;
        characterData.jumpAttackEnable = true;
        characterData.jumpAttack2Enable = true;
        // These indexes select jump-attack1 and jump-attack2 only because those two are appended
        // at positions 5 and 6 below.
        characterData.jumpAttackIdx = 5;
        characterData.jumpAttack2Idx = 6;

        // antiKnockdownDEF is given the value 1.
        characterData.antiKnockdownDEF = 1;

        characterData.runEnable = true;
        characterData.runSpeed = 1.9f;
        characterData.runCostEP = 17;
        characterData.runEndVelocity = 9;
        characterData.runJumpPowerX = 5.15f;

        // Same value as set in CreateData. damageSPRecovery and blockSPRecovery give separate SP
        // recovery values for taking damage and for blocking.
        characterData.spRecovery = 1f;
        characterData.damageSPRecovery = 2f;
        characterData.hitParticleIdx = 0;

        characterData.blockCostEP = 40;
        characterData.blockHitCostEP = 25;
        characterData.blockSPRecovery = 3;
        characterData.blockHitSoundIdx = 12;
        characterData.blockHitSoundVol = 1f;
        characterData.blockParticleIdx = 3;

        characterData.spCastSoundIdx = 6;
        characterData.spCastParticleIdx = 2;

        characterData.reversalParticleIdx = 2;
        // Reversal is enabled with a force of 2.52 horizontal and 5.65 vertical, plus particle
        // index 2.
        characterData.reversalEnable = true;
        characterData.reversalForce = new Vector3(2.52f, 5.65f, 0);

        // The name matches specialAttacks[1]. That entry is the only one created with ultraCancel
        // = true and a nonzero second argument (35), and it is the only special attack with
        // castSPEffect left true.
        characterData.ultraAttackName = "sp-attack2";

        // Exactly three tags are listed, so objects tagged enemy, boss or breakable are the damage
        // targets.
        characterData.targetTags = new string[3] { // damage enable tags
            "enemy",
            "boss",
            "breakable"
        };

        // attack data
        characterData.attackDatas.Add(new CharController.AttackData(
            "attack1"
            , 0.2f
            , -1
            , new Vector3[] { new Vector3(-0.2f, 0.9f, 0) }
            , true
            ));

        // attack1 above and attack2 to attack4 here use the five-argument constructor with true as
        // the last argument. counter passes false, and the later entries use the four-argument
        // form.
        characterData.attackDatas.Add(new CharController.AttackData(
            "attack2"
            , 0.2f
            , -1
            , new Vector3[] { new Vector3(-0.2f, 0.9f, 0) }
            , true
            ));

        // attack3 has a lower hit area offset (-0.1, -0.1) than the other combo hits.
        characterData.attackDatas.Add(new CharController.AttackData(
            "attack3"
            , 0.35f
            , -1
            , new Vector3[] { new Vector3(-0.1f, -0.1f, 0) }
            , true
            ));

        characterData.attackDatas.Add(new CharController.AttackData(
            "attack4"
            , 0.40f
            , -1
            , new Vector3[] { new Vector3(-0.3f, 1.1f, 0) }
            , true
            ));

        // Ground and air forces for combo hits 0 to 2 are set here. The finisher at index 3 gets
        // its own forces a few lines below.
        characterData.attackDatas[0].attackForce = new Vector3[] { new Vector3(0.75f, 0, 0) };
        // attack2 pushes the target 7.75 horizontally, against 0.75 for attack1 and attack3.
        characterData.attackDatas[1].attackForce = new Vector3[] { new Vector3(7.75f, 0, 0) };
        characterData.attackDatas[2].attackForce = new Vector3[] { new Vector3(0.75f, 0, 0) };

        // In the air the combo hits mostly push upward, with y from 6.75 to 7.95, instead of
        // horizontally.
        characterData.attackDatas[0].attackForceAir = new Vector3[] { new Vector3(0.75f, 6.75f, 0) };
        characterData.attackDatas[1].attackForceAir = new Vector3[] { new Vector3(0.75f, 7.75f, 0) };
        characterData.attackDatas[2].attackForceAir = new Vector3[] { new Vector3(0.45f, 7.95f, 0) };

        // Only attack2 also carries the dwarf forward: 1.5 units after a 0.13 delay at move speed
        // 4.8.
        characterData.attackDatas[1].move = new Vector3(1.5f, 0, 0);
        characterData.attackDatas[1].moveDelay = 0.13f;
        characterData.attackDatas[1].moveSpeed = 4.8f;

        // The finisher is the only combo hit with hitDown. Its force is strongly upward: 15.75 on
        // the ground and 12.8 in the air.
        characterData.attackDatas[3].hitDown = true;
        characterData.attackDatas[3].attackForce = new Vector3[] { new Vector3(6.5f, 15.75f, 0) };
        characterData.attackDatas[3].attackForceAir = new Vector3[] { new Vector3(6.15f, 12.8f, 0) };

        // recovery sprite list - 여기에 명시된 스프라이트 상태를 벗어나면 복구 코루틴 중단
        // ultraAttackCancel - ultraAttack 으로 캔슬 가능한 스프라이트, 캔슬 후 ultraAttack 이벤트 발동에 영향을 줌
        // unAttackSprite - 이곳에 명시된 스프라이트 상태에서는 공격 발동 불가
        characterData.recoverySpriteName = new string[] { "hit1", "hit2", "hitfly", "down", "getup"
            , "getItem", "jumpEnd", "blockrelease", "runStop" };
        // This list shares hit1, hit2, getup, jumpEnd and blockrelease with the recovery list
        // above. throwItem1 appears only here.
        characterData.ultraCancelSpriteName = new string[] { "hit1", "hit2", "getup"
            , "jumpEnd", "throwItem1", "blockrelease" };
        // down is the only state in which attacking is blocked.
        characterData.unAttackSpriteName = new string[] { "down" };

        // block is named both as an attack area and as the block collider.
        characterData.attackAreaName = new string[] { "hit", "block" };
        characterData.blockColliderName = new string[] { "block" };

        // Of the four combo hits, only the finisher shakes the camera.
        characterData.attackDatas[0].shakeCamWhenHit = false;
        characterData.attackDatas[1].shakeCamWhenHit = false;
        characterData.attackDatas[2].shakeCamWhenHit = false;
        characterData.attackDatas[3].shakeCamWhenHit = true;

        // Combo damage rises across the string: 0.62, 0.62, 0.85, then 1.
        characterData.attackDatas[0].damage = 0.62f;
        characterData.attackDatas[1].damage = 0.62f;
        characterData.attackDatas[2].damage = 0.85f;
        characterData.attackDatas[3].damage = 1;

        // Each air value is lower than its ground counterpart, for example 0.85 against 1 for the
        // finisher.
        characterData.attackDatas[0].damageAir = 0.6f;
        characterData.attackDatas[1].damageAir = 0.6f;
        characterData.attackDatas[2].damageAir = 0.65f;
        characterData.attackDatas[3].damageAir = 0.85f;


        // Sound fields hold arrays so that one hit can trigger several clips. attack1 has one cast
        // clip, delayed 0.23 at volume 0.8.
        characterData.attackDatas[0].castSoundIdx = new int[] { 0 };
        characterData.attackDatas[0].hitSoundIdx = new int[] { 1 };
        characterData.attackDatas[0].castSoundDelay = 0.23f;
        characterData.attackDatas[0].castSoundVol = 0.8f;

        // attack2 triggers two cast clips, 4 and 15, at volume 2.5.
        characterData.attackDatas[1].castSoundIdx = new int[] { 4, 15 };
        characterData.attackDatas[1].castSoundVol = 2.5f;
        characterData.attackDatas[1].hitSoundIdx = new int[] { 5 };

        characterData.attackDatas[2].castSoundIdx = new int[] { 4 };
        characterData.attackDatas[2].hitSoundIdx = new int[] { 5 };

        // The finisher plays clips 2 and 16 after a 0.33 delay at volume 3.5, the loudest of the
        // combo.
        characterData.attackDatas[3].castSoundIdx = new int[] { 2, 16 };
        characterData.attackDatas[3].hitSoundIdx = new int[] { 3 };
        characterData.attackDatas[3].castSoundDelay = 0.33f;
        characterData.attackDatas[3].castSoundVol = 3.5f;

        // Combo hits 0 to 2 share antiForceFreezeTime 0.1. knockBackPower goes 5, 25, 20 and then
        // 15 for the finisher, which instead gets 0.25.
        characterData.attackDatas[0].antiForceFreezeTime = 0.1f;
        characterData.attackDatas[0].knockBackPower = 5;

        characterData.attackDatas[1].antiForceFreezeTime = 0.1f;
        characterData.attackDatas[1].knockBackPower = 25;

        characterData.attackDatas[2].antiForceFreezeTime = 0.1f;
        characterData.attackDatas[2].knockBackPower = 20;

        characterData.attackDatas[3].antiForceFreezeTime = 0.25f;
        characterData.attackDatas[3].knockBackPower = 15;


        // counter becomes attackDatas[4] when it is added below. It is the only entry here that
        // passes false as the last constructor argument.
        tData = new CharController.AttackData(
            "counter"
            , 0.3f
            , -1
            , new Vector3[] { new Vector3(-0.3f, 0.7f, 0) }
            , false
            );

        tData.attackForce = new Vector3[] { new Vector3(3f, 6, 0) };
        tData.attackForceAir = new Vector3[] { new Vector3(4f, 9, 0) };
        // Non-combo entries set attackForceBlock explicitly. The combo hits leave it at whatever
        // AttackData starts with.
        tData.attackForceBlock = new Vector3[] { new Vector3(8, 0, 0) };

        tData.hitDown = true;
        tData.shakeCamWhenHit = true;
        tData.emitDust = true;
        // Like every entry after the combo, counter is marked isBasicCombo false.
        tData.isBasicCombo = false;
        tData.edgeBouncing = false;
        tData.edgeBounceTime = 1;

        tData.damage = 1f;
        tData.damageAir = 0.8f;

        tData.particleIdx = 4;

        // counter fires three cast clips at volume 2.8.
        tData.castSoundIdx = new int[] { 14, 4, 16 };
        tData.hitSoundIdx = new int[] { 1 };
        tData.castSoundVol = 2.8f;

        tData.knockBackPower = 20;
        // counter is the only attackDatas entry given hitChecking and hitFreezeTime: 1.15 and
        // 0.47.
        tData.hitChecking = 1.15f;
        tData.hitFreezeTime = 0.47f;
        tData.antiForceFreezeTime = 0.6f;

        // This stores counter at index 4.
        characterData.attackDatas.Add(tData);


        // tData now points to a new object, so the counter entry already in the list is untouched.
        // This one lands at index 5, the value of jumpAttackIdx.
        tData = new CharController.AttackData(
            "jump-attack1"
            , 0.35f
            , -1
            , new Vector3[] { new Vector3(-0.3f, 0.7f, 0) }
            );

        // jump-attack1 uses the same ground force (10.8, 6.6) as dodge-attack, and a heavier block
        // push of 17.
        tData.attackForce = new Vector3[] { new Vector3(10.8f, 6.6f, 0) };
        tData.attackForceAir = new Vector3[] { new Vector3(9.5f, 6.3f, 0) };
        tData.attackForceBlock = new Vector3[] { new Vector3(17, 0, 0) };

        tData.hitDown = true;
        tData.shakeCamWhenHit = false;
        tData.emitDust = false;
        tData.isBasicCombo = false;
        tData.edgeBouncing = false;
        tData.edgeBounceTime = 1;

        tData.damage = 0.6f;
        tData.damageAir = 0.5f;

        tData.castSoundIdx = new int[] { 2, 16 };
        tData.hitSoundIdx = new int[] { 3 };
        tData.castSoundVol = 2.3f;

        tData.knockBackPower = 25;
        tData.antiForceFreezeTime = 0.35f;

        // This stores jump-attack1 at index 5.
        characterData.attackDatas.Add(tData);

        //jump-attack2
        characterData.attackDatas.Add(new CharController.AttackData(
            "jump-attack2"
            , 0.35f
            , -1
            , new Vector3[] { new Vector3(-0.3f, 0.7f, 0) }
            ));

        // Index 6 is hard-coded. It refers to jump-attack2 only because that entry was appended
        // right after jump-attack1.
        characterData.attackDatas[6].attackForce = new Vector3[] { new Vector3(1.8f, 12f, 0) };
        characterData.attackDatas[6].attackForceAir = new Vector3[] { new Vector3(1.2f, 10.75f, 0) };
        characterData.attackDatas[6].attackForceBlock = new Vector3[] { new Vector3(9.7f, 0, 0) };

        // jump-attack2 is the weakest entry: damage 0.35 on ground and air, knockback 5, mostly
        // upward force.
        characterData.attackDatas[6].hitDown = true;
        characterData.attackDatas[6].shakeCamWhenHit = false;
        characterData.attackDatas[6].emitDust = false;
        characterData.attackDatas[6].isBasicCombo = false;
        characterData.attackDatas[6].edgeBouncing = false;
        characterData.attackDatas[6].edgeBounceTime = 1;
        characterData.attackDatas[6].damage = 0.35f;
        characterData.attackDatas[6].damageAir = 0.35f;

        characterData.attackDatas[6].castSoundIdx = new int[] { 0 };
        characterData.attackDatas[6].hitSoundIdx = new int[] { 1 };

        characterData.attackDatas[6].knockBackPower = 5;
        characterData.attackDatas[6].antiForceFreezeTime = 0.35f;

        // This is set before the entry exists. It becomes correct because the next Add puts
        // dodge-attack at position 7.
        characterData.dodgeAttackIdx = 7;
        // dodge-attack
        characterData.attackDatas.Add(new CharController.AttackData(
            "dodge-attack"
            , 0.25f
            , -1
            , new Vector3[] { new Vector3(-0.3f, 0.7f, 0) }
            ));

        characterData.attackDatas[7].attackForce = new Vector3[] { new Vector3(10.8f, 6.6f, 0) };
        characterData.attackDatas[7].attackForceAir = new Vector3[] { new Vector3(9.5f, 6.7f, 0) };
        characterData.attackDatas[7].attackForceBlock = new Vector3[] { new Vector3(6.7f, 0, 0) };

        // dodge-attack carries the dwarf 6.15 forward and 1.5 up using the velocity ease, with no
        // moveSpeed or moveDelay set.
        characterData.attackDatas[7].move = new Vector3(6.15f, 1.5f, 0);
        characterData.attackDatas[7].moveEase = easeType.velocity;

        characterData.attackDatas[7].hitDown = true;
        characterData.attackDatas[7].shakeCamWhenHit = true;
        characterData.attackDatas[7].emitDust = true;
        characterData.attackDatas[7].isBasicCombo = false;
        characterData.attackDatas[7].edgeBouncing = false;
        characterData.attackDatas[7].edgeBounceTime = 1;
        characterData.attackDatas[7].damage = 0.8f;
        characterData.attackDatas[7].damageAir = 0.65f;

        characterData.attackDatas[7].castSoundIdx = new int[] { 0, 16 };
        characterData.attackDatas[7].castSoundVol = 2.5f;
        characterData.attackDatas[7].hitSoundIdx = new int[] { 1 };

        // dodge-attack has knockBackPower 30, the highest in attackDatas.
        characterData.attackDatas[7].knockBackPower = 30;
        characterData.attackDatas[7].antiForceFreezeTime = 0.35f;

        //============================================= command list --------------------------------
        characterData.commandList = new List<specialMoveInput>();

        // Run is registered twice, once for each direction: right, right and left, left.
        characterData.commandList.Add(new specialMoveInput("Run", "run", 0.35f, 0,
            new inputKey[] { inputKey.right, inputKey.right }));

        characterData.commandList.Add(new specialMoveInput("Run", "run", 0.35f, 0,
            new inputKey[] { inputKey.left, inputKey.left }));

        // sp-attack3 is the only command with 4 as the int argument. sp-attack1 uses 1, and the
        // rest use 0.
        characterData.commandList.Add(new specialMoveInput("Special Attack 3", "sp-attack3", 0.5f, 4,
            new inputKey[] { inputKey.down, inputKey.up, inputKey.attack }));

        // sp-attack1 has mirrored entries for right and left, like Run.
        characterData.commandList.Add(new specialMoveInput("Special Attack 1", "sp-attack1", 0.45f, 1,
            new inputKey[] { inputKey.down, inputKey.right, inputKey.attack }));

        characterData.commandList.Add(new specialMoveInput("Special Attack 1", "sp-attack1", 0.45f, 1,
            new inputKey[] { inputKey.down, inputKey.left, inputKey.attack }));

        // sp-attack4 accepts up then attack, or attack then up, with the same 0.13 value for both
        // orders.
        characterData.commandList.Add(new specialMoveInput("Special Attack 4", "sp-attack4", 0.13f, 0,
            new inputKey[] { inputKey.up, inputKey.attack }));

        characterData.commandList.Add(new specialMoveInput("Special Attack 4", "sp-attack4", 0.13f, 0,
            new inputKey[] { inputKey.attack, inputKey.up }));

        // sp-attack5 also accepts either key order, but down-then-jump gets 0.45 and
        // jump-then-down gets 0.32. spAttack diverts this action name to the spAttack5 coroutine.
        characterData.commandList.Add(new specialMoveInput("Special Attack 5", "sp-attack5", 0.45f, 0,
            new inputKey[] { inputKey.down, inputKey.jump }));

        characterData.commandList.Add(new specialMoveInput("Special Attack 5", "sp-attack5", 0.32f, 0,
            new inputKey[] { inputKey.jump, inputKey.down }));

        //============================================ Sp Attack ---------------------------------

        characterData.specialAttacks.Add(new SpecialAttack("sp-attack1", 0));

        // Index 1 is the move named by ultraAttackName. It is the only entry created with
        // ultraCancel and with a second argument of 35.
        characterData.specialAttacks.Add(new SpecialAttack("sp-attack2", 35) { ultraCancel = true });

        // Index 2 is sp-attack3, whose third hit ends in the bounce handled by OnLerpEnd and
        // OnCollisionEnter.
        characterData.specialAttacks.Add(new SpecialAttack("sp-attack3", 0));

        characterData.specialAttacks.Add(new SpecialAttack("sp-attack4", 0));

        // Index 4 is the entry spAttack5 passes to startSPAttack.
        characterData.specialAttacks.Add(new SpecialAttack("sp-attack5", 0));
        // sp-attack5Start and sp-attack5End sit at indexes 5 and 6. They receive no attack data,
        // cooldown or castSPEffect here. spAttack5 and OnLerpEnd play animations with these names
        // directly.
        characterData.specialAttacks.Add(new SpecialAttack("sp-attack5Start", 0));//start
        characterData.specialAttacks.Add(new SpecialAttack("sp-attack5End", 0));//end

        // Cooldowns are set by index, not by name: sp-attack1 2, sp-attack2 3, sp-attack3 2.5,
        // sp-attack4 1, sp-attack5 1. Only sp-attack2 turns castSPEffect on.
        characterData.specialAttacks[0].coolDownTime = 2f;
        characterData.specialAttacks[0].castSPEffect = false;
        characterData.specialAttacks[2].coolDownTime = 2.5f;
        characterData.specialAttacks[2].castSPEffect = false;
        characterData.specialAttacks[1].coolDownTime = 3f;
        characterData.specialAttacks[1].castSPEffect = true;
        characterData.specialAttacks[3].coolDownTime = 1f;
        characterData.specialAttacks[3].castSPEffect = false;
        characterData.specialAttacks[4].coolDownTime = 1f;
        characterData.specialAttacks[4].castSPEffect = false;
        //---------------------------------------- sp-attack 1 ------------------------

        characterData.specialAttacks[0].attackDatas.Add(new CharController.AttackData(
            "sp-attack1-1"
            , 0.5f
            , -1
            , new Vector3[] { new Vector3(-0.2f, 0.9f, 0) }
            ));

        // The single sp-attack1 hit drives the dwarf 5.25 forward at speed 4.15 after a 0.16
        // delay.
        characterData.specialAttacks[0].attackDatas[0].move = new Vector3(5.25f, 0, 0);
        characterData.specialAttacks[0].attackDatas[0].moveSpeed = 4.15f;
        characterData.specialAttacks[0].attackDatas[0].moveDelay = 0.16f;

        // It launches the target steeply: (4, 15) on the ground and (3.25, 16) in the air.
        characterData.specialAttacks[0].attackDatas[0].attackForce = new Vector3[] { new Vector3(4, 15, 0) };
        characterData.specialAttacks[0].attackDatas[0].attackForceAir = new Vector3[] { new Vector3(3.25f, 16, 0) };
        characterData.specialAttacks[0].attackDatas[0].attackForceBlock = new Vector3[] { new Vector3(8, 0, 0) };
        characterData.specialAttacks[0].attackDatas[0].moveOffset = 0.05f;
        characterData.specialAttacks[0].attackDatas[0].hitFreezeTime = 0.35f;
        characterData.specialAttacks[0].attackDatas[0].hitChecking = 1.2f;

        characterData.specialAttacks[0].attackDatas[0].damage = 1f;
        characterData.specialAttacks[0].attackDatas[0].damageAir = 0.85f;
        characterData.specialAttacks[0].attackDatas[0].knockBackPower = 5;

        characterData.specialAttacks[0].attackDatas[0].castSoundIdx = new int[] { 0, 18 };
        characterData.specialAttacks[0].attackDatas[0].castSoundVol = 3;
        characterData.specialAttacks[0].attackDatas[0].hitSoundIdx = new int[] { 1 };

        // setGrounded true here, against false for every sp-attack3 hit and both sp-attack4 hits.
        characterData.specialAttacks[0].attackDatas[0].setGrounded = true;
        characterData.specialAttacks[0].attackDatas[0].shakeCamWhenHit = true;
        characterData.specialAttacks[0].attackDatas[0].emitDust = true;
        characterData.specialAttacks[0].attackDatas[0].hitDown = true;

        //---------------------------------------- sp-attack 2 ------------------------
        characterData.specialAttacks[1].attackDatas.Add(new CharController.AttackData(
            "sp-attack2-1"
            , 0.25f
            , new Vector3[] { new Vector3(-0.2f, 0.9f, 0) }
            ));

        // The four sp-attack2 hits use the three-argument constructor with no -1. They match each
        // other except for the thrown object's force and offset.
        characterData.specialAttacks[1].attackDatas[0].attackForce = new Vector3[] { new Vector3(1.75f, 5, 0) };
        characterData.specialAttacks[1].attackDatas[0].attackForceAir = new Vector3[] { new Vector3(1.25f, 5, 0) };
        characterData.specialAttacks[1].attackDatas[0].attackForceBlock = new Vector3[] { new Vector3(15, 0, 0) };
        characterData.specialAttacks[1].attackDatas[0].hitDown = true;
        characterData.specialAttacks[1].attackDatas[0].hitFreezeTime = 0.25f;

        characterData.specialAttacks[1].attackDatas[0].damage = 0.7f;
        characterData.specialAttacks[1].attackDatas[0].damageAir = 0.6f;
        characterData.specialAttacks[1].attackDatas[0].castSoundIdx = new int[] { 2 };
        characterData.specialAttacks[1].attackDatas[0].hitSoundIdx = new int[] { 1 };

        characterData.specialAttacks[1].attackDatas[0].shakeCamWhenHit = true;
        characterData.specialAttacks[1].attackDatas[0].knockBackPower = 15;

        // Each hit spawns the spbomb prefab as a bomb after 0.2, with lifetime 5. The collider
        // turns on at 0.05 for 0.6, and the explosion plays clip 13 at volume 0.5.
        characterData.specialAttacks[1].attackDatas[0].createObject = true;
        characterData.specialAttacks[1].attackDatas[0].createObjectName = "spbomb";
        characterData.specialAttacks[1].attackDatas[0].createObjectDelay = 0.2f;
        characterData.specialAttacks[1].attackDatas[0].createObjectLifeTime = 5f;
        characterData.specialAttacks[1].attackDatas[0].createObjectColliderStart = 0.05f;
        characterData.specialAttacks[1].attackDatas[0].createObjectColliderDuration = 0.6f;
        // The first bomb is thrown forward and slightly down, (3, -1), from offset 0.9.
        characterData.specialAttacks[1].attackDatas[0].createObjectForce = new Vector3(3f, -1, 0);
        characterData.specialAttacks[1].attackDatas[0].createObjectType = CreateObjectType.prefab;
        characterData.specialAttacks[1].attackDatas[0].createObjectAttackType = ObjectAttackType.bomb;
        characterData.specialAttacks[1].attackDatas[0].createObjectOffset = new Vector3(0.9f, 0.26f, 0);
        characterData.specialAttacks[1].attackDatas[0].createObjectExplodeSoundIdx = 13;
        characterData.specialAttacks[1].attackDatas[0].createObjectExplodeSoundVol = 0.5f;
        characterData.specialAttacks[1].attackDatas[0].createObjectUseLocatorRotation = false;

        // The second hit throws a bomb further forward: force (6, 0) from offset 1.2.
        characterData.specialAttacks[1].attackDatas.Add(new CharController.AttackData(
            "sp-attack2-2"
            , 0.25f
            , new Vector3[] { new Vector3(-0.2f, 0.9f, 0) }
            ));

        characterData.specialAttacks[1].attackDatas[1].attackForce = new Vector3[] { new Vector3(1.75f, 5, 0) };
        characterData.specialAttacks[1].attackDatas[1].attackForceAir = new Vector3[] { new Vector3(1.25f, 5, 0) };
        characterData.specialAttacks[1].attackDatas[1].attackForceBlock = new Vector3[] { new Vector3(15, 0, 0) };
        characterData.specialAttacks[1].attackDatas[1].hitDown = true;
        characterData.specialAttacks[1].attackDatas[1].hitFreezeTime = 0.25f;

        characterData.specialAttacks[1].attackDatas[1].damage = 0.7f;
        characterData.specialAttacks[1].attackDatas[1].damageAir = 0.6f;
        characterData.specialAttacks[1].attackDatas[1].castSoundIdx = new int[] { 2 };
        characterData.specialAttacks[1].attackDatas[1].hitSoundIdx = new int[] { 1 };

        characterData.specialAttacks[1].attackDatas[1].shakeCamWhenHit = true;
        characterData.specialAttacks[1].attackDatas[1].knockBackPower = 15;

        characterData.specialAttacks[1].attackDatas[1].createObject = true;
        characterData.specialAttacks[1].attackDatas[1].createObjectName = "spbomb";
        characterData.specialAttacks[1].attackDatas[1].createObjectDelay = 0.2f;
        characterData.specialAttacks[1].attackDatas[1].createObjectLifeTime = 5f;
        characterData.specialAttacks[1].attackDatas[1].createObjectColliderStart = 0.05f;
        characterData.specialAttacks[1].attackDatas[1].createObjectColliderDuration = 0.6f;
        characterData.specialAttacks[1].attackDatas[1].createObjectForce = new Vector3(6, 0, 0);
        characterData.specialAttacks[1].attackDatas[1].createObjectType = CreateObjectType.prefab;
        characterData.specialAttacks[1].attackDatas[1].createObjectAttackType = ObjectAttackType.bomb;
        characterData.specialAttacks[1].attackDatas[1].createObjectOffset = new Vector3(1.2f, 0.26f, 0);
        characterData.specialAttacks[1].attackDatas[1].createObjectExplodeSoundIdx = 13;
        characterData.specialAttacks[1].attackDatas[1].createObjectExplodeSoundVol = 0.5f;
        characterData.specialAttacks[1].attackDatas[1].createObjectUseLocatorRotation = false;

        // The third hit mirrors the first behind the dwarf: force (-3, -1) from offset -1.2.
        characterData.specialAttacks[1].attackDatas.Add(new CharController.AttackData(
            "sp-attack2-3"
            , 0.25f
            , new Vector3[] { new Vector3(-0.2f, 0.9f, 0) }
            ));

        characterData.specialAttacks[1].attackDatas[2].attackForce = new Vector3[] { new Vector3(1.75f, 5, 0) };
        characterData.specialAttacks[1].attackDatas[2].attackForceAir = new Vector3[] { new Vector3(1.25f, 5, 0) };
        characterData.specialAttacks[1].attackDatas[2].attackForceBlock = new Vector3[] { new Vector3(15, 0, 0) };
        characterData.specialAttacks[1].attackDatas[2].hitDown = true;
        characterData.specialAttacks[1].attackDatas[2].hitFreezeTime = 0.25f;

        characterData.specialAttacks[1].attackDatas[2].damage = 0.7f;
        characterData.specialAttacks[1].attackDatas[2].damageAir = 0.6f;
        characterData.specialAttacks[1].attackDatas[2].castSoundIdx = new int[] { 2 };
        characterData.specialAttacks[1].attackDatas[2].hitSoundIdx = new int[] { 1 };

        characterData.specialAttacks[1].attackDatas[2].shakeCamWhenHit = true;
        characterData.specialAttacks[1].attackDatas[2].knockBackPower = 15;

        characterData.specialAttacks[1].attackDatas[2].createObject = true;
        characterData.specialAttacks[1].attackDatas[2].createObjectName = "spbomb";
        characterData.specialAttacks[1].attackDatas[2].createObjectDelay = 0.2f;
        characterData.specialAttacks[1].attackDatas[2].createObjectLifeTime = 5f;
        characterData.specialAttacks[1].attackDatas[2].createObjectColliderStart = 0.05f;
        characterData.specialAttacks[1].attackDatas[2].createObjectColliderDuration = 0.6f;
        characterData.specialAttacks[1].attackDatas[2].createObjectForce = new Vector3(-3f, -1, 0);
        characterData.specialAttacks[1].attackDatas[2].createObjectType = CreateObjectType.prefab;
        characterData.specialAttacks[1].attackDatas[2].createObjectAttackType = ObjectAttackType.bomb;
        characterData.specialAttacks[1].attackDatas[2].createObjectOffset = new Vector3(-1.2f, 0.26f, 0);
        characterData.specialAttacks[1].attackDatas[2].createObjectExplodeSoundIdx = 13;
        characterData.specialAttacks[1].attackDatas[2].createObjectExplodeSoundVol = 0.5f;
        characterData.specialAttacks[1].attackDatas[2].createObjectUseLocatorRotation = false;

        // The fourth hit mirrors the second: force (-6, 0) from offset -1.45. Together the four
        // bombs go two forward and two back.
        characterData.specialAttacks[1].attackDatas.Add(new CharController.AttackData(
            "sp-attack2-4"
            , 0.25f
            , new Vector3[] { new Vector3(-0.2f, 0.9f, 0) }
            ));

        characterData.specialAttacks[1].attackDatas[3].attackForce = new Vector3[] { new Vector3(1.75f, 5, 0) };
        characterData.specialAttacks[1].attackDatas[3].attackForceAir = new Vector3[] { new Vector3(1.25f, 5, 0) };
        characterData.specialAttacks[1].attackDatas[3].attackForceBlock = new Vector3[] { new Vector3(15, 0, 0) };
        characterData.specialAttacks[1].attackDatas[3].hitDown = true;
        characterData.specialAttacks[1].attackDatas[3].hitFreezeTime = 0.25f;

        characterData.specialAttacks[1].attackDatas[3].damage = 0.7f;
        characterData.specialAttacks[1].attackDatas[3].damageAir = 0.6f;
        characterData.specialAttacks[1].attackDatas[3].castSoundIdx = new int[] { 2 };
        characterData.specialAttacks[1].attackDatas[3].hitSoundIdx = new int[] { 1 };

        characterData.specialAttacks[1].attackDatas[3].shakeCamWhenHit = true;
        characterData.specialAttacks[1].attackDatas[3].knockBackPower = 15;

        characterData.specialAttacks[1].attackDatas[3].createObject = true;
        characterData.specialAttacks[1].attackDatas[3].createObjectName = "spbomb";
        characterData.specialAttacks[1].attackDatas[3].createObjectDelay = 0.2f;
        characterData.specialAttacks[1].attackDatas[3].createObjectLifeTime = 5f;
        characterData.specialAttacks[1].attackDatas[3].createObjectColliderStart = 0.05f;
        characterData.specialAttacks[1].attackDatas[3].createObjectColliderDuration = 0.6f;
        characterData.specialAttacks[1].attackDatas[3].createObjectForce = new Vector3(-6, 0, 0);
        characterData.specialAttacks[1].attackDatas[3].createObjectType = CreateObjectType.prefab;
        characterData.specialAttacks[1].attackDatas[3].createObjectAttackType = ObjectAttackType.bomb;
        characterData.specialAttacks[1].attackDatas[3].createObjectOffset = new Vector3(-1.45f, 0.26f, 0);
        characterData.specialAttacks[1].attackDatas[3].createObjectExplodeSoundIdx = 13;
        characterData.specialAttacks[1].attackDatas[3].createObjectExplodeSoundVol = 0.5f;
        characterData.specialAttacks[1].attackDatas[3].createObjectUseLocatorRotation = false;

        //---------------------------------------- sp-attack 3 ------------------------
        characterData.specialAttacks[2].attackDatas.Add(new CharController.AttackData(
            "sp-attack3-1"
            , 0.15f
            , -1
            , new Vector3[] { new Vector3(-0.2f, 0.9f, 0) }
            ));
        // sp-attack3 has four hits with values 0.15, 0.15, 0.3 and 0.05.
        characterData.specialAttacks[2].attackDatas.Add(new CharController.AttackData(
            "sp-attack3-2"
            , 0.15f
            , -1
            , new Vector3[] { new Vector3(-0.2f, 0.9f, 0) }
            ));
        characterData.specialAttacks[2].attackDatas.Add(new CharController.AttackData(
            "sp-attack3-3"
            , 0.3f
            , -1
            , new Vector3[] { new Vector3(-0.2f, 0.9f, 0) }
            ));
        characterData.specialAttacks[2].attackDatas.Add(new CharController.AttackData(
            "sp-attack3-4"
            , 0.05f
            , -1
            , new Vector3[] { new Vector3(-0.2f, 0.9f, 0) }
            ));

        // The first hit lifts the target (y 12.75) while the dwarf rises: move (1.05, 3) after a
        // 0.26 delay over 0.45.
        characterData.specialAttacks[2].attackDatas[0].attackForce = new Vector3[] { new Vector3(1.5f, 12.75f, 0) };
        characterData.specialAttacks[2].attackDatas[0].attackForceAir = new Vector3[] { new Vector3(1.5f, 12.75f, 0) };
        characterData.specialAttacks[2].attackDatas[0].attackForceBlock = new Vector3[] { new Vector3(9, 0, 0) };

        characterData.specialAttacks[2].attackDatas[0].damage = 0.55f;
        characterData.specialAttacks[2].attackDatas[0].damageAir = 0.45f;
        characterData.specialAttacks[2].attackDatas[0].move = new Vector3(1.05f, 3, 0);
        characterData.specialAttacks[2].attackDatas[0].moveSpeed = 3.8f;
        characterData.specialAttacks[2].attackDatas[0].moveDelay = 0.26f;
        characterData.specialAttacks[2].attackDatas[0].setGrounded = false;
        characterData.specialAttacks[2].attackDatas[0].moveTime = 0.45f;
        characterData.specialAttacks[2].attackDatas[0].moveOffset = 0.05f;

        characterData.specialAttacks[2].attackDatas[0].castSoundIdx = new int[] { 17 };
        characterData.specialAttacks[2].attackDatas[0].castSoundVol = 3.5f;
        characterData.specialAttacks[2].attackDatas[0].hitSoundIdx = new int[] { 10 };
        characterData.specialAttacks[2].attackDatas[0].hitDown = true;
        characterData.specialAttacks[2].attackDatas[0].emitDust = true;

        // The second hit keeps the target airborne (y 13.5, 14.5 in the air) with a small
        // follow-up move of (0.25, 0.75).
        characterData.specialAttacks[2].attackDatas[1].attackForce = new Vector3[] { new Vector3(1.5f, 13.5f, 0) };
        characterData.specialAttacks[2].attackDatas[1].attackForceAir = new Vector3[] { new Vector3(1.75f, 14.5f, 0) };
        characterData.specialAttacks[2].attackDatas[1].attackForceBlock = new Vector3[] { new Vector3(9, 0, 0) };

        characterData.specialAttacks[2].attackDatas[1].damage = 0.55f;
        characterData.specialAttacks[2].attackDatas[1].damageAir = 0.45f;

        characterData.specialAttacks[2].attackDatas[1].move = new Vector3(0.25f, 0.75f, 0);
        characterData.specialAttacks[2].attackDatas[1].moveSpeed = 4.5f;
        characterData.specialAttacks[2].attackDatas[1].setGrounded = false;

        characterData.specialAttacks[2].attackDatas[1].hitSoundIdx = new int[] { 10 };
        characterData.specialAttacks[2].attackDatas[1].hitDown = true;

        // The third hit drives downward: force y -4 and dwarf move y -3.5. When its movement ends,
        // OnLerpEnd plays sp3bounce.
        characterData.specialAttacks[2].attackDatas[2].attackForce = new Vector3[] { new Vector3(2.25f, -4, 0) };
        // The air force is the same array object as the ground force, so changing an element of
        // one also changes the other.
        characterData.specialAttacks[2].attackDatas[2].attackForceAir = characterData.specialAttacks[2].attackDatas[2].attackForce;
        characterData.specialAttacks[2].attackDatas[2].attackForceBlock = new Vector3[] { new Vector3(5, 0, 0) };
        characterData.specialAttacks[2].attackDatas[2].hitDown = true;

        characterData.specialAttacks[2].attackDatas[2].damage = 0.7f;
        characterData.specialAttacks[2].attackDatas[2].damageAir = 0.7f;

        characterData.specialAttacks[2].attackDatas[2].move = new Vector3(1.45f, -3.5f, 0);
        characterData.specialAttacks[2].attackDatas[2].moveSpeed = 5.25f;
        characterData.specialAttacks[2].attackDatas[2].moveOffset = 0.1f;
        characterData.specialAttacks[2].attackDatas[2].hitSoundIdx = new int[] { 5 };

        characterData.specialAttacks[2].attackDatas[2].setGrounded = false;
        // hitSoundIdx is assigned twice for this hit. This later assignment leaves clip 10, like
        // the other sp-attack3 hits.
        characterData.specialAttacks[2].attackDatas[2].hitSoundIdx = new int[] { 10 };
        characterData.specialAttacks[2].attackDatas[2].knockBackPower = 5f;

        // The last hit launches hard, (2.75, 20), shared with the air force by reference, and has
        // knockBackPower 35.
        characterData.specialAttacks[2].attackDatas[3].attackForce = new Vector3[] { new Vector3(2.75f, 20, 0) };
        characterData.specialAttacks[2].attackDatas[3].attackForceAir = characterData.specialAttacks[2].attackDatas[3].attackForce;
        characterData.specialAttacks[2].attackDatas[3].attackForceBlock = new Vector3[] { new Vector3(10, 0, 0) };

        characterData.specialAttacks[2].attackDatas[3].damage = 1.05f;
        characterData.specialAttacks[2].attackDatas[3].damageAir = 0.9f;
        characterData.specialAttacks[2].attackDatas[3].hitDown = true;

        characterData.specialAttacks[2].attackDatas[3].hitSoundIdx = new int[] { 10 };
        characterData.specialAttacks[2].attackDatas[3].setGrounded = false;
        // It moves the dwarf back and up, (-1.25, 4.55), over 0.42 using the velocity ease.
        characterData.specialAttacks[2].attackDatas[3].move = new Vector3(-1.25f, 4.55f, 0);
        characterData.specialAttacks[2].attackDatas[3].moveSpeed = 0.65f;
        characterData.specialAttacks[2].attackDatas[3].moveEase = easeType.velocity;
        characterData.specialAttacks[2].attackDatas[3].moveTime = 0.42f;

        characterData.specialAttacks[2].attackDatas[3].knockBackPower = 35f;

        //---------------------------------------- sp-attack 4 ------------------------
        characterData.specialAttacks[3].attackDatas.Add(new CharController.AttackData(
            "sp-attack4-1"
            , 0.5f
            , -1
            , new Vector3[] { new Vector3(-0.2f, 0.9f, 0) }
            ));
        characterData.specialAttacks[3].attackDatas.Add(new CharController.AttackData(
            "sp-attack4-2"
            , 0.5f
            , -1
            , new Vector3[] { new Vector3(-0.2f, 0.9f, 0) }
            ));

        //sp-attack4-1
        characterData.specialAttacks[3].attackDatas[0].move = new Vector3(3.35f, 0, 0);
        // The first sp-attack4 hit moves the dwarf 3.35 forward at speed 1.45 after a 0.25 delay.
        characterData.specialAttacks[3].attackDatas[0].moveSpeed = 1.45f;
        characterData.specialAttacks[3].attackDatas[0].moveDelay = 0.25f;

        // It pops the target up, (1.8, 12). The second hit below pushes harder, (3.8, 15), with a
        // longer 0.4 freeze.
        characterData.specialAttacks[3].attackDatas[0].attackForce = new Vector3[] { new Vector3(1.8f, 12, 0) };
        characterData.specialAttacks[3].attackDatas[0].attackForceAir = new Vector3[] { new Vector3(1.95f, 12.5f, 0) };
        characterData.specialAttacks[3].attackDatas[0].attackForceBlock = new Vector3[] { new Vector3(10, 0, 0) };
        characterData.specialAttacks[3].attackDatas[0].moveOffset = 0.05f;
        characterData.specialAttacks[3].attackDatas[0].hitFreezeTime = 0.25f;
        // Both sp-attack4 hits use hitChecking 0.25. edgeBouncing is turned off for both.
        characterData.specialAttacks[3].attackDatas[0].hitChecking = 0.25f;

        characterData.specialAttacks[3].attackDatas[0].damage = 0.52f;
        characterData.specialAttacks[3].attackDatas[0].damageAir = 0.57f;

        characterData.specialAttacks[3].attackDatas[0].edgeBouncing = false;
        characterData.specialAttacks[3].attackDatas[0].knockBackPower = 8;

        // Only the first sp-attack4 hit has a cast clip: 17, delayed 0.26 at volume 3.
        characterData.specialAttacks[3].attackDatas[0].castSoundIdx = new int[] { 17 };
        characterData.specialAttacks[3].attackDatas[0].castSoundVol = 3;
        characterData.specialAttacks[3].attackDatas[0].castSoundDelay = 0.26f;
        characterData.specialAttacks[3].attackDatas[0].hitSoundIdx = new int[] { 1 };
        characterData.specialAttacks[3].attackDatas[0].setGrounded = false;
        characterData.specialAttacks[3].attackDatas[0].shakeCamWhenHit = false;
        characterData.specialAttacks[3].attackDatas[0].emitDust = true;
        characterData.specialAttacks[3].attackDatas[0].hitDown = true;

        characterData.specialAttacks[3].attackDatas[1].attackForce = new Vector3[] { new Vector3(3.8f, 15, 0) };
        characterData.specialAttacks[3].attackDatas[1].attackForceAir = new Vector3[] { new Vector3(3.95f, 15.5f, 0) };
        characterData.specialAttacks[3].attackDatas[1].attackForceBlock = new Vector3[] { new Vector3(10, 0, 0) };
        characterData.specialAttacks[3].attackDatas[1].hitFreezeTime = 0.4f;
        characterData.specialAttacks[3].attackDatas[1].hitChecking = 0.25f;

        characterData.specialAttacks[3].attackDatas[1].damage = 0.73f;
        characterData.specialAttacks[3].attackDatas[1].damageAir = 0.68f;

        characterData.specialAttacks[3].attackDatas[1].edgeBouncing = false;
        characterData.specialAttacks[3].attackDatas[1].knockBackPower = 12;

        characterData.specialAttacks[3].attackDatas[1].hitSoundIdx = new int[] { 1 };
        characterData.specialAttacks[3].attackDatas[1].setGrounded = false;
        // Only the second sp-attack4 hit shakes the camera, and only the first emits dust.
        characterData.specialAttacks[3].attackDatas[1].shakeCamWhenHit = true;
        characterData.specialAttacks[3].attackDatas[1].emitDust = false;
        characterData.specialAttacks[3].attackDatas[1].hitDown = true;

        //---------------------------------------- sp-attack 5 ------------------------

        characterData.specialAttacks[4].attackDatas.Add(new CharController.AttackData(
            "sp-attack5-1"
            , 0f
            , -1
            , new Vector3[] { new Vector3(-0.2f, 0.9f, 0) }
            ));

        // sp-attack5 holds three hits. The third, sp-attack5End, is given no settings besides the
        // sound defaults from the loops at the end.
        characterData.specialAttacks[4].attackDatas.Add(new CharController.AttackData(
            "sp-attack5-2"
            , 0f
            , -1
            , new Vector3[] { new Vector3(-0.2f, 0.9f, 0) }
            ));

        characterData.specialAttacks[4].attackDatas.Add(new CharController.AttackData(
            "sp-attack5End"
            , 0f
            , -1
            , new Vector3[] { new Vector3(-0.2f, 0.9f, 0) }
            ));

        // The first sp-attack5 entry is the linear charge: 5.72 forward with no delay. Its end
        // triggers OnLerpEnd with this hit's name, sp-attack5-1.
        characterData.specialAttacks[4].attackDatas[0].attackForce = new Vector3[] { new Vector3(2.75f, 13, 0) };
        // The block push of 13.5 is the largest among the sp-attack5 hits.
        characterData.specialAttacks[4].attackDatas[0].attackForceAir = new Vector3[] { new Vector3(2.75f, 15.2f, 0) };
        characterData.specialAttacks[4].attackDatas[0].attackForceBlock = new Vector3[] { new Vector3(13.5f, 0, 0) };
        characterData.specialAttacks[4].attackDatas[0].hitDown = true;
        characterData.specialAttacks[4].attackDatas[0].move = new Vector3(5.72f, 0, 0);
        characterData.specialAttacks[4].attackDatas[0].moveEase = easeType.linear;
        characterData.specialAttacks[4].attackDatas[0].moveSpeed = 0.825f;
        characterData.specialAttacks[4].attackDatas[0].moveDelay = 0f;
        characterData.specialAttacks[4].attackDatas[0].moveOffset = 0.1f;
        characterData.specialAttacks[4].attackDatas[0].hitChecking = 0.35f;
        characterData.specialAttacks[4].attackDatas[0].hitFreezeTime = 0.12f;

        characterData.specialAttacks[4].attackDatas[0].damage = 0.42f;
        characterData.specialAttacks[4].attackDatas[0].damageAir = 0.42f;
        // The cast clip index is -1 here and on the second hit. The audible cast sounds for this
        // move come from the playSoundDelay calls in spAttack5 and OnLerpEnd.
        characterData.specialAttacks[4].attackDatas[0].castSoundIdx = new int[] { -1 };
        characterData.specialAttacks[4].attackDatas[0].hitSoundIdx = new int[] { 5 };
        characterData.specialAttacks[4].attackDatas[0].castSoundVol = 2.5f;
        characterData.specialAttacks[4].attackDatas[0].castSoundDelay = 0f;
        characterData.specialAttacks[4].attackDatas[0].shakeCamWhenHit = true;
        characterData.specialAttacks[4].attackDatas[0].emitDust = true;

        // The charge hit is light (damage 0.42, knockback 5) with a short 0.12 freeze.
        characterData.specialAttacks[4].attackDatas[0].knockBackPower = 5f;

        // The second hit is the heavy one: damage 1.15, knockback 32, with the dwarf kept in place
        // by a zero move and setGrounded.
        characterData.specialAttacks[4].attackDatas[1].attackForce = new Vector3[] { new Vector3(4.5f, 13, 0) };
        // As in sp-attack3, the air force shares the ground force array.
        characterData.specialAttacks[4].attackDatas[1].attackForceAir = characterData.specialAttacks[4].attackDatas[1].attackForce;
        characterData.specialAttacks[4].attackDatas[1].attackForceBlock = new Vector3[] { new Vector3(10, 0, 0) };
        characterData.specialAttacks[4].attackDatas[1].damage = 1.15f;
        characterData.specialAttacks[4].attackDatas[1].damageAir = 0.9f;
        characterData.specialAttacks[4].attackDatas[1].hitFreezeTime = 0.35f;
        characterData.specialAttacks[4].attackDatas[1].hitDown = true;
        characterData.specialAttacks[4].attackDatas[1].castSoundDelay = 0f;

        characterData.specialAttacks[4].attackDatas[1].castSoundIdx = new int[] { -1 };
        characterData.specialAttacks[4].attackDatas[1].hitSoundIdx = new int[] { 3 };
        characterData.specialAttacks[4].attackDatas[1].castSoundVol = 2.0f;
        characterData.specialAttacks[4].attackDatas[1].setGrounded = true;
        characterData.specialAttacks[4].attackDatas[1].move = new Vector3(0, 0, 0);

        characterData.specialAttacks[4].attackDatas[1].knockBackPower = 32f;
        //====================================================== END SPATTACK CHARACTER DATA ----------------------------
        foreach (SpecialAttack sp in characterData.specialAttacks)
            foreach (AttackData atd in sp.attackDatas)
            {
                // This runs after every special hit has been added, so each one gets these five
                // values. Special hits use hit volume 1, against 0.7 for the regular table in the
                // next loop.
                atd.hitSoundVol = 1f;
                atd.blockSoundIdx = 8;
                atd.blockSoundVol = 1;
                atd.breakSoundIdx = 9;
                atd.breakSoundVol = 2;
            }
        foreach (AttackData atd in characterData.attackDatas)
        {
            // The regular attackDatas, including counter, the jump attacks and dodge-attack, all
            // get hit volume 0.7 and the same block and break clips.
            atd.hitSoundVol = 0.7f;
            atd.blockSoundIdx = 8;
            atd.blockSoundVol = 1;
            atd.breakSoundIdx = 9;
            atd.breakSoundVol = 2;
        }

        characterData.saveMode = SaveFileMode.text; // type of saving file
    }

    //========================================================================================

    // Use this for initialization
    public override void Start()
    {
        // CreateData runs first so characterData is fully filled by the time base.Start runs.
        CreateData();
        base.Start();
    }

    //========================================================================================
    public override void SaveJSON()
    {
        // Save, load and delete all use the same file name.
        characterData.saveJSON("Dwarf.json");
    }

    public override void LoadJSON()
    {
        // The loaded object replaces characterData, so anything built by CreateData is discarded
        // if the file is read afterwards.
        characterData = characterData.loadJSON("Dwarf.json");
    }

    public override void DeleteData()
    {
        characterData.deleteFile("Dwarf.json");
    }

    /// <summary>
    /// Only sp-attack5, requested while no special attack is active, takes the custom path. Every
    /// other name, and sp-attack5 during another special attack, goes to the base implementation.
    /// </summary>
    public override void spAttack(string spName)
    {
        if (spName == "sp-attack5" && !isSPAttacking())
        {
            StartCoroutine(spAttack5());
        }
        else base.spAttack(spName);
    }

    /// <summary>
    /// Runs in two phases. It plays the start animation and waits for it to finish, then runs
    /// specialAttacks[4] through startSPAttack unless the character has gone into recovery.
    /// </summary>
    IEnumerator spAttack5()
    {
        animator.Play("sp-attack5Start");
        _sp5Attacking = true;
        // The cast clip is passed here because the sp-attack5 hit data lists -1 as its cast sound.
        int[] castsound = { 15 };
        playSoundDelay(castsound, 1.2f);
        // This loop polls once per frame. Recovery clears the flag, but the loop keeps waiting
        // until the start animation stops playing.
        while (animator.IsAnimationPlaying("sp-attack5Start"))
        {
            if (isRecoverying())
            {
                _sp5Attacking = false;
            }
            yield return null;
        }
        // Recovery is checked again when the animation ends. If recovering at that moment, the
        // coroutine simply ends and the attack is dropped without starting sp-attack5.
        if (!isRecoverying())
        {
            animator.Play("sp-attack5");
            // Index 4 is sp-attack5, so this relies on the order specialAttacks was filled in.
            StartCoroutine(startSPAttack(-1, Vector3.zero, characterData.specialAttacks[4]));
        }
    }

    #region Events
    /// <summary>
    /// Adds two character-specific reactions around the base handling: the end of the sp-attack5
    /// charge, and the bounce after sp-attack3's third hit.
    /// </summary>
    public override void OnLerpEnd(string actionName, int lerpIdx)
    {
        // Once the sp-attack5-1 movement finishes, the flag is cleared and the end animation plays
        // along with clips 2 and 16.
        if (actionName == "sp-attack5-1")
        {

            _sp5Attacking = false;
            animator.Play("sp-attack5End");

            int[] castsound = { 2, 16 };
            playSoundDelay(castsound, 2.7f, 0.2f);
        }
        // The base handler runs after the sp-attack5 branch and before the sp-attack3 branch, so
        // the bounce animation set below is applied after base processing.
        base.OnLerpEnd(actionName, lerpIdx);
        Debug.Log("dwarf " + actionName + " End. ");
        // After the downward third hit of sp-attack3, this plays clip 11 and shakes the camera. It
        // starts disableGroundCheck with 0.35 and plays sp3bounce. The landing is then handled by
        // OnCollisionEnter.
        if (actionName == "sp-attack3-3")
        {
            Debug.Log("sp3Effect call.");
            playSound(11);
            MainControl.shakeCam();
            StartCoroutine(disableGroundCheck(0.35f, false));
            animator.Play("sp3bounce");
        }
    }

    /// <summary>
    /// Reacts to named frame events. The base handler still runs afterwards for every event,
    /// including the ones handled here.
    /// </summary>
    public override void OnSpriteFrameStart(SpriteFactory.Sprite.FrameEvent frameEvent)
    {
        if (frameEvent.animationName == "blockhit")
        {
            // ShieldImpact in blockhit emits particle system 3 at the blockflash locator. This is
            // the same index as blockParticleIdx.
            if (frameEvent.eventString == "ShieldImpact")
                emitParticleSystem(3, animator.GetLocator("blockflash").position, true, false);
            // setInvincible starts two coroutines together: setInvincible and invincibleEffect.
            if (frameEvent.eventString == "setInvincible")
            {
                StartCoroutine(setInvincible());
                StartCoroutine(invincibleEffect());
            }
        }
        // The sp-attack5 animation reuses the ShieldImpact event and plays the same flash.
        if (frameEvent.animationName == "sp-attack5")
        {
            if (frameEvent.eventString == "ShieldImpact")
                emitParticleSystem(3, animator.GetLocator("blockflash").position, true, false);
        }
        base.OnSpriteFrameStart(frameEvent);
    }

    /// <summary>
    /// Handles the landing that ends sp-attack3's bounce. All other collisions go straight to the
    /// base handler.
    /// </summary>
    public override void OnCollisionEnter(Collision col)
    {
        if (col.gameObject.tag == "floor")
        {
            // The base handler is skipped only while sp3bounce is playing and ground checking
            // reports true. The disableGroundCheck started in OnLerpEnd is called with 0.35.
            if (animator.IsAnimationPlaying("sp3bounce") && isOnGroundChecking())
            {
                // Velocity is zeroed so the bounce stops dead, and jumpEnd plays. jumpEnd is
                // listed in both the recovery and ultra-cancel sprite lists.
                GetComponent<Rigidbody>().velocity = Vector3.zero;
                animator.Play("jumpEnd");
            }
            else
                base.OnCollisionEnter(col);
        }
        else
            base.OnCollisionEnter(col);
    }
    #endregion
}
