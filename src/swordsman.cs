/*
 * Defines a playable sword character by filling the inherited characterData with stats, movement
 * tuning, attack tables, input commands and special moves, then reacting to some of its own
 * animations while the game runs. Start calls CreateData, which sets the base stats and then calls
 * initAttackData to rebuild every attack and special-attack list from scratch, and only after that
 * runs the base Start. Attack entries are looked up by list position, so the order of the Add
 * calls fixes every index assigned afterwards. The remaining overrides change base behaviour for
 * particular moves: landing from the downward jump attack, the end of sp-attack2, sprite frame
 * events, and a different base call for sp-attack3. JSON save, load and delete all use the one
 * file name Swordsman.json.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using CharController;
using SpriteFactory;
using ControllerCreator;
using DG.Tweening;
using Rewired;
using Newtonsoft.Json;


//*********************
public class swordsman : player , initData
{
	/// <summary>
	/// Does no setup of its own; the character's data is filled in later, when Start calls
	/// CreateData.
	/// </summary>
	public swordsman ()
	{
	}



	/// <summary>
	/// Read by spAttack3Effect to decide when the sp-attack3 voice plays. Nothing shown here
	/// assigns it, and a bool field starts as false.
	/// </summary>
	bool _isSP3Preparing;



    /// <summary>
    /// Sets the base stats on the inherited fields and on characterData, then builds the attack
    /// tables through initAttackData. Start calls it before base.Start, so the base setup sees
    /// these values.
    /// </summary>
    public void CreateData ()
	{
        // Logs maxCombo as it is on entry, which is before the assignment further down.
        print("Started. maxCombo=" + maxCombo);

        totalHitCountTime = 4f;

        speed = 3.5f;
        // Four matches the four basic combo entries, attack1 to attack4, which initAttackData
        // places at attackDatas indices 0 to 3.
        maxCombo = 4;
        getItemRange = 4.5f;


        characterData.level = 0;

        // hp equals maxHp, so the character starts at full health. sp and maxSp below follow the
        // same pattern at 80.
        characterData.hp = 90;
        characterData.maxHp = 90;

        characterData.sp = 80;
        characterData.maxSp = 80;
        characterData.spRecovery = 1;

        characterData.next = 50;

        // Of the three stats, only STR is nonzero.
        characterData.STR = 12;
        characterData.DEF = 0;
        characterData.DEX = 0;

		// Runs last because it replaces characterData.attackDatas and specialAttacks with new
		// lists and fills them. It also sets spRecovery to 1 again, the same value set above, so
		// the result is the same either way.
		initAttackData ();
    }





    //*********************
    public void initAttackData()
    {
        // initAttackData sets the rest of characterData: name, movement, dodge, jump and run
        // tuning, effect indices, the basic and special attack tables, and the input commands.
        // Each attack entry is first created with Add and then adjusted by index, so a changed Add
        // order moves every later index.
        characterData.name = "Swordsman";

		characterData.inventory.maxSpace = 4;

        characterData.dodgeEnable = true;
        characterData.blockEnable = false;

        // New empty lists on each call mean that a repeated call rebuilds the tables instead of
        // adding duplicates. It also means the first Add below is always index 0.
        characterData.attackDatas = new List<AttackData>();
		characterData.specialAttacks = new List<SpecialAttack>();

        // This is characterData.speed. CreateData sets the inherited speed field to 3.5, and the
        // two are separate fields.
        characterData.speed = 4.2f;
        characterData.dodgeSpeed = 3.55f;

        //Dodge
        characterData.dodgeSoundVol = 2;
        characterData.dodgeSoundIdx = 2;
        // The cost is taken from the EP pool defined below, where ep starts equal to maxEp at 100.
        characterData.dodgeCostEP = 30;
        characterData.dodgeDustIdx = 1;
        // dodgeDistant, dodgeDustPos and dodgeForce are plain vectors with only x, y and x, y, z
        // set as shown. dodgeDustPos sits 1.1 units below the character's origin.
        characterData.dodgeDistant = new Vector3(3.2f, 0f, 0f);
        characterData.dodgeDustPos = new Vector3(0f, -1.1f, 0f);
        characterData.dodgeForce = new Vector3(7.75f, 2.75f, 5.75f);


        // ep starts equal to maxEp, so the pool starts full. epRecovery and epRecoveryMove are two
        // separate recovery values, 33 and 13.
        characterData.ep = 100f;
        characterData.maxEp = 100f;
        characterData.epRecovery = 33f;
        characterData.epRecoveryMove = 13f;

		characterData.jumpEnable = true;
		characterData.jumpDelay = 0.1f;
		characterData.jumpPowerX = 3.75f;
        characterData.jumpPowerY = 5.9f;

		characterData.jumpAttackEnable = true;
		characterData.jumpAttack2Enable = true;
		// These two indices must match the positions of jump-attack1 and jump-attack2 in
		// attackDatas. Those entries come after the four combo entries and dodge-attack, which
		// makes them 5 and 6.
		characterData.jumpAttackIdx = 5;
		characterData.jumpAttack2Idx = 6;

        characterData.antiKnockdownDEF = 1f;

        characterData.runEnable = true;
        // Run tuning pairs with the two Run entries in commandList, which are triggered by a
        // double tap of left or right.
        characterData.runSpeed = 1.93f;
        characterData.runCostEP = 20f;
        characterData.runEndVelocity = 9.5f;
        characterData.runJumpPowerX = 5.75f;

        characterData.hitParticleIdx = 0;
		characterData.blockParticleIdx = 5;
		characterData.spCastSoundIdx = 5;
		characterData.spCastParticleIdx = 2;
        characterData.reversalParticleIdx = 2;

        characterData.spRecovery = 1;
        characterData.damageSPRecovery = 3f;

        characterData.reversalEnable = true;
        characterData.reversalForce = new Vector3(2.52f, 5.35f, 0f);



        //Sprite animation name ==============================
        characterData.ultraAttackName = "sp-attack3";

        // Lists the tags this character's attacks look for: enemy, boss and breakable objects.
        characterData.targetTags = new string[]{"enemy", "boss", "breakable"};



        //AttackData
        characterData.attackDatas.Add(new AttackData("attack1", 0.15f, -1, new Vector3[]{ new Vector3(-0.2f, 0.9f, 0f) }, true));
        characterData.attackDatas.Add(new AttackData("attack2", 0.15f, -1, new Vector3[]{ new Vector3(-0.2f, 0.9f, 0f) }, true));
        characterData.attackDatas.Add(new AttackData("attack3", 0.25f, -1, new Vector3[]{ new Vector3(-0.1f, -0.1f, 0f) }, true));
        characterData.attackDatas.Add(new AttackData("attack4", 0.4f, -1, new Vector3[]{ new Vector3(-0.3f, 1.1f, 0f) }, true));

        // Only the air force is set for the first three hits here. attack4 at index 3 also gets a
        // ground force of (8, 14.5) and hitDown, which makes it the knock-down finisher of the
        // chain.
        characterData.attackDatas[0].attackForceAir = new Vector3[]{ new Vector3(0.75f, 4.75f, 0f) };
        characterData.attackDatas[1].attackForceAir = new Vector3[]{ new Vector3(0.75f, 4.75f, 0f) };
        characterData.attackDatas[2].attackForceAir = new Vector3[]{ new Vector3(0.75f, 5.75f, 0f) };
        characterData.attackDatas[3].hitDown = true;
        characterData.attackDatas[3].attackForce = new Vector3[]{ new Vector3(8f, 14.5f, 0f) };
        characterData.attackDatas[3].attackForceAir = new Vector3[]{ new Vector3(6.95f, 12.7f, 0f) };


        //상대방이 공격받을수  있는 모션들.
        characterData.recoverySpriteName = new string[]{ "hit1", "hit2", "hitfly", "down", "getup", "getItem", "jumpEnd", "jump-attack2End", "runStop", "dodge" };
        //상대방을 ultraCancel 시킬수 있는 모션들. (기존 모션보다 앞에 있어야 한다.)
        characterData.ultraCancelSpriteName = new string[]{ "hit1", "hit2", "getup", "jumpEnd", "throwItem1", "jump-attack2End", "dodge" };
        //attack 중에도 공격당하지 않는 애니메이션. (기존 moving sprite 보다 앞에 있어야 한다.)
        characterData.unAttackSpriteName = new string[]{ "down" };
        //AttackArea에 의해 공격하는 경우 해당 애니메이션. 평소에는 캐릭터충돌에 의해 공격하도록.
        characterData.attackAreaName = new string[]{ "hit" };



        //XAttack -------------------
        characterData.attackDatas[0].shakeCamWhenHit = false;
        // Of the four combo hits, only the finisher shakes the camera.
        characterData.attackDatas[1].shakeCamWhenHit = false;
        characterData.attackDatas[2].shakeCamWhenHit = false;
        characterData.attackDatas[3].shakeCamWhenHit = true;

        // Each hit does less damage in the air than on the ground. For example, attack4 does 1.1
        // on the ground and 0.85 in the air, and attack3 does 0.85 and 0.75.
        characterData.attackDatas[0].damage = 0.55f;
        characterData.attackDatas[1].damage = 0.55f;
        characterData.attackDatas[2].damage = 0.85f;
        characterData.attackDatas[3].damage = 1.1f;
        characterData.attackDatas[0].damageAir = 0.5f;
        characterData.attackDatas[1].damageAir = 0.5f;
        characterData.attackDatas[2].damageAir = 0.75f;
        characterData.attackDatas[3].damageAir = 0.85f;


        // The sound fields hold indices into the character's sound list, not sound names. attack3
        // and attack4 list two cast sounds each, {0, 9} and {2, 10}.
        characterData.attackDatas[0].castSoundIdx = new int[]{0};
        characterData.attackDatas[0].hitSoundIdx = new int[]{ 1 };
        characterData.attackDatas[0].castSoundVol = 0.5f;
        characterData.attackDatas[0].hitSoundVol = 0.3f;
        characterData.attackDatas[1].castSoundIdx = new int[]{0};
        characterData.attackDatas[1].hitSoundIdx = new int[]{ 1 };
        characterData.attackDatas[1].hitSoundVol = 0.3f;

        characterData.attackDatas[2].castSoundIdx = new int[]{0, 9};
        characterData.attackDatas[2].hitSoundIdx = new int[]{ 1 };
        characterData.attackDatas[2].castSoundVol = 2f;
        characterData.attackDatas[2].hitSoundVol = 0.3f;

        characterData.attackDatas[3].castSoundIdx = new int[]{2, 10};
        characterData.attackDatas[3].hitSoundIdx = new int[]{ 3 };
        characterData.attackDatas[3].castSoundVol = 2f;
        characterData.attackDatas[3].hitSoundVol = 0.7f;


        // Of the basic combo hits, only attack3 and attack4 get antiForceFreezeTime and
        // knockBackPower. attack4 uses the larger values, 0.5 and 25, and also sets hitChecking to
        // 1.
        characterData.attackDatas[2].antiForceFreezeTime = 0.2f;
        characterData.attackDatas[2].knockBackPower = 15;

        characterData.attackDatas[3].antiForceFreezeTime = 0.5f;
        characterData.attackDatas[3].hitChecking = 1f;
        characterData.attackDatas[3].knockBackPower = 25;
        //--------------------------





        //DodgeAttack
        characterData.dodgeAttackIdx = 4;
        // dodge-attack is the fifth Add, so it lands at index 4, which is the dodgeAttackIdx value
        // set just above. Index 4 is used for every field below.
        characterData.attackDatas.Add(new AttackData("dodge-attack", 0.25f, -1, new Vector3[]{ new Vector3(-0.3f, 0.7f, 0f) }));
        characterData.attackDatas[4].attackForce = new Vector3[]{ new Vector3(10.8f, 6.6f, 0f) };
        characterData.attackDatas[4].attackForceAir = new Vector3[]{ new Vector3(9.5f, 6.3f, 0f) };
        characterData.attackDatas[4].attackForceBlock = new Vector3[]{ new Vector3(6.7f, 0f, 0f) };
        // Moves the attacker forward 8.5 and up 1.75. attackForceBlock gives the push used against
        // a blocking target, here only along x.
        characterData.attackDatas[4].move = new Vector3(8.5f, 1.75f, 0f);
        characterData.attackDatas[4].hitDown = true;
        characterData.attackDatas[4].shakeCamWhenHit = false;
        characterData.attackDatas[4].emitDust = true;
        characterData.attackDatas[4].isBasicCombo = false;
        characterData.attackDatas[4].edgeBouncing = false;
        characterData.attackDatas[4].edgeBounceTime = 1f;
        characterData.attackDatas[4].damage = 0.8f;
        characterData.attackDatas[4].damageAir = 0.65f;
        characterData.attackDatas[4].castSoundIdx = new int[]{ 0, 13 };
        characterData.attackDatas[4].castSoundVol = 2.5f;
        characterData.attackDatas[4].hitSoundIdx = new int[]{ 4 };
        characterData.attackDatas[4].knockBackPower = 30f;
        characterData.attackDatas[4].antiForceFreezeTime = 0.35f;


        //기본 공중공격
        characterData.attackDatas.Add(new AttackData("jump-attack1", 0.35f, -1, new Vector3[]{ new Vector3(-0.3f, 0.7f, 0f) }));
        // jump-attack1 is added sixth, at index 5, to match jumpAttackIdx. Its ground and air
        // forces are the same as dodge-attack's, but its block push is stronger at 16.7 against
        // 6.7.
        characterData.attackDatas[5].attackForce = new Vector3[]{ new Vector3(10.8f, 6.6f, 0f) };
        characterData.attackDatas[5].attackForceAir = new Vector3[]{ new Vector3(9.5f, 6.3f, 0f) };
        characterData.attackDatas[5].attackForceBlock = new Vector3[]{ new Vector3(16.7f, 0f, 0f) };
        characterData.attackDatas[5].hitDown = true;
        characterData.attackDatas[5].shakeCamWhenHit = false;
        characterData.attackDatas[5].emitDust = false;
        characterData.attackDatas[5].isBasicCombo = false;
        characterData.attackDatas[5].edgeBouncing = false;
        characterData.attackDatas[5].edgeBounceTime = 1f;
        characterData.attackDatas[5].damage = 0.6f;
        characterData.attackDatas[5].damageAir = 0.5f;
        characterData.attackDatas[5].castSoundIdx = new int[]{ 2, 10 };
        characterData.attackDatas[5].hitSoundIdx = new int[]{ 3 };
        characterData.attackDatas[5].castSoundVol = 2.3f;
        characterData.attackDatas[5].knockBackPower = 25f;
        characterData.attackDatas[5].antiForceFreezeTime = 0.5f;


        //기본 공중내려찍기
        characterData.attackDatas.Add(new AttackData("jump-attack2", 0.1f, -1, new Vector3[]{ new Vector3(-0.3f, 0.7f, 0f) }));
        // jump-attack2 is added seventh, at index 6, to match jumpAttack2Idx. Its forces are
        // mostly vertical, up to 18 on the ground, so a hit pops the target upward.
        characterData.attackDatas[6].attackForce = new Vector3[]{ new Vector3(1.8f, 18f, 0f) };
        characterData.attackDatas[6].attackForceAir = new Vector3[]{ new Vector3(1.2f, 14.75f, 0f) };
        characterData.attackDatas[6].attackForceBlock = new Vector3[]{ new Vector3(12.7f, 0f, 0f) };
        // Drives the attacker straight down at -30 with the velocity ease after a 0.5 delay. The
        // jump-attack2Hold frame event first sets an upward velocity of 4, and OnCollisionEnter
        // ends the move on contact with the floor.
        characterData.attackDatas[6].move = new Vector3(0f, -30f, 0f);
        characterData.attackDatas[6].moveEase = easeType.velocity;
        characterData.attackDatas[6].moveDelay = 0.5f;
        characterData.attackDatas[6].hitDown = true;
        characterData.attackDatas[6].shakeCamWhenHit = false;
        characterData.attackDatas[6].emitDust = false;
        characterData.attackDatas[6].isBasicCombo = false;
        characterData.attackDatas[6].edgeBouncing = false;
        characterData.attackDatas[6].edgeBounceTime = 1f;
        characterData.attackDatas[6].damage = 0.35f;
        characterData.attackDatas[6].damageAir = 0.35f;
        characterData.attackDatas[6].castSoundIdx = new int[]{ 12 };
        characterData.attackDatas[6].hitSoundIdx = new int[]{ 4 };
        characterData.attackDatas[6].castSoundVol = 2.5f;
        characterData.attackDatas[6].knockBackPower = 15f;
        characterData.attackDatas[6].antiForceFreezeTime = 0.42f;
        //=====================================================




        //===================================================== special motion
        // commandList
        characterData.commandList = new List<specialMoveInput>();
        // Each entry has a display name, the attack name it starts, a float, an int, and the key
        // sequence. sp-attack2 is down, up, attack, and sp-attack1 is down, then left or right,
        // then attack.
        characterData.commandList.Add(new specialMoveInput("Special Attack 2", "sp-attack2", 0.5f, 4, new inputKey[]{ inputKey.down, inputKey.up, inputKey.attack }));              //sp-attack2
        characterData.commandList.Add(new specialMoveInput("Special Attack 1", "sp-attack1", 0.5f, 1, new inputKey[]{ inputKey.down, inputKey.right, inputKey.attack }));        //sp-attack1
        characterData.commandList.Add(new specialMoveInput("Special Attack 1", "sp-attack1", 0.5f, 1, new inputKey[]{ inputKey.down, inputKey.left, inputKey.attack }));
        // sp-attack4 is listed four times so that both horizontal directions work, in either key
        // order: direction then attack, or attack then direction. sp-attack5 below is listed twice
        // for the same reason, with up.
        characterData.commandList.Add(new specialMoveInput("Special Attack 4", "sp-attack4", 0.1f, 0, new inputKey[]{ inputKey.left, inputKey.attack }));
        characterData.commandList.Add(new specialMoveInput("Special Attack 4", "sp-attack4", 0.1f, 0, new inputKey[]{ inputKey.right, inputKey.attack }));
        characterData.commandList.Add(new specialMoveInput("Special Attack 4", "sp-attack4", 0.1f, 0, new inputKey[]{ inputKey.attack, inputKey.left }));
        characterData.commandList.Add(new specialMoveInput("Special Attack 4", "sp-attack4", 0.1f, 0, new inputKey[]{ inputKey.attack, inputKey.right }));              
        characterData.commandList.Add(new specialMoveInput("Special Attack 5", "sp-attack5", 0.13f, 0, new inputKey[]{ inputKey.up, inputKey.attack }));
        characterData.commandList.Add(new specialMoveInput("Special Attack 5", "sp-attack5", 0.13f, 0, new inputKey[]{ inputKey.attack, inputKey.up }));
        // Run is a double tap of the same direction, listed once for right and once for left.
        characterData.commandList.Add(new specialMoveInput("Run", "run", 0.35f, 0, new inputKey[]{ inputKey.right, inputKey.right }));
        characterData.commandList.Add(new specialMoveInput("Run", "run", 0.35f, 0, new inputKey[]{ inputKey.left, inputKey.left }));


        //===========
        characterData.specialAttacks.Add(new SpecialAttack("sp-attack1", 0));				//downfront
        // The Add order fixes the specialAttacks indices used below: 0 is sp-attack1, 1 is
        // sp-attack2, 2 is sp-attack3, 3 is sp-attack4 and 4 is sp-attack5. commandList has no
        // entry for sp-attack3, which is the ultraAttackName.
        characterData.specialAttacks.Add(new SpecialAttack("sp-attack2", 0));				//downup
        // This is the only special attack created with a nonzero second argument, 35.
        characterData.specialAttacks.Add(new SpecialAttack("sp-attack3", 35));               //down-neg-down			
        characterData.specialAttacks.Add(new SpecialAttack("sp-attack4", 0));				
        characterData.specialAttacks.Add(new SpecialAttack("sp-attack5", 0));				//reverse-attack
      
        // sp-attack1 to sp-attack3 have 2-second cooldowns, while sp-attack4 and sp-attack5 have 1
        // second. sp-attack3 is the only one with castSPEffect true.
        characterData.specialAttacks[0].coolDownTime = 2f;
        characterData.specialAttacks[0].castSPEffect = false;

        characterData.specialAttacks[1].coolDownTime = 2f;
        characterData.specialAttacks[1].castSPEffect = false;

        characterData.specialAttacks[2].coolDownTime = 2f;
        characterData.specialAttacks[2].castSPEffect = true;
        characterData.specialAttacks[2].ultraCancel = true;

        characterData.specialAttacks[3].coolDownTime = 1f;
        characterData.specialAttacks[3].castSPEffect = false;

        characterData.specialAttacks[4].coolDownTime = 1f;
        characterData.specialAttacks[4].castSPEffect = false;







        //특별 공격. 공격력이 높다. 상대방에 홀드 됨.
        //==================================================== sp-attack1	down-front
        characterData.specialAttacks[0].attackDatas.Add(new AttackData("sp-attack1-1", 0.15f, -1, new Vector3[]{ new Vector3(-0.2f, 0.9f, 0f) }));
        // sp-attack1 is a two-hit move: sp-attack1-1 at index 0 and sp-attack1-2 at index 1.
        characterData.specialAttacks[0].attackDatas.Add(new AttackData("sp-attack1-2", 0.15f, -1, new Vector3[]{ new Vector3(-0.2f, 0.9f, 0f) }));


        // The first hit moves forward 1 with setGrounded false and a mostly sideways force. The
        // second hit, configured further down, moves 1.2, knocks down and sets setGrounded true.
        characterData.specialAttacks[0].attackDatas[0].move = new Vector3(1f, 0f, 0f);
        characterData.specialAttacks[0].attackDatas[0].moveSpeed = 5.85f;
        characterData.specialAttacks[0].attackDatas[0].attackForce = new Vector3[]{ new Vector3(5f, 0f, 0f) };
        characterData.specialAttacks[0].attackDatas[0].attackForceAir = new Vector3[]{ new Vector3(1.95f, 5f, 0f) };
        characterData.specialAttacks[0].attackDatas[0].attackForceBlock = new Vector3[]{ new Vector3(5f, 0f, 0f) };
        characterData.specialAttacks[0].attackDatas[0].moveOffset = 0.05f;
        characterData.specialAttacks[0].attackDatas[0].hitFreezeTime = 0.15f;
        characterData.specialAttacks[0].attackDatas[0].damage = 0.5f;
        characterData.specialAttacks[0].attackDatas[0].damageAir = 0.4f;
        characterData.specialAttacks[0].attackDatas[0].knockBackPower = 5f;
        characterData.specialAttacks[0].attackDatas[0].castSoundIdx = new int[]{ 0 };
        characterData.specialAttacks[0].attackDatas[0].hitSoundIdx = new int[]{ 1 };
        characterData.specialAttacks[0].attackDatas[0].hitSoundVol = 0.7f;
        characterData.specialAttacks[0].attackDatas[0].setGrounded = false;



        characterData.specialAttacks[0].attackDatas[0].shakeCamWhenHit = false;
        characterData.specialAttacks[0].attackDatas[0].emitDust = true;
        // Each sp-attack1 hit spawns its own sprite object: sp1-slash1 here and sp1-slash2 for the
        // second hit. Both appear about 2.7 units ahead, with slightly different heights, delays
        // and lifetimes.
        characterData.specialAttacks[0].attackDatas[0].createObject = true;
        characterData.specialAttacks[0].attackDatas[0].createObjectName = "sp1-slash1";
        characterData.specialAttacks[0].attackDatas[0].createObjectDelay = 0.02f;
        characterData.specialAttacks[0].attackDatas[0].createObjectLifeTime = 1.32f;          //the thing's life time
        characterData.specialAttacks[0].attackDatas[0].createObjectOffset = new Vector3(2.7f, 0.45f, 0f);			//The position of emitter .
        characterData.specialAttacks[0].attackDatas[0].createObjectType = CreateObjectType.sprite;	//The thing type
        characterData.specialAttacks[0].attackDatas[0].createObjectAttackType = ObjectAttackType.simple;	//The thing's attack type
        characterData.specialAttacks[0].attackDatas[0].createObjectUseLocator = false;	// If it will be positioned as a locator or not. (If you want to use this, you need to create locator on sprite animation)
        characterData.specialAttacks[0].attackDatas[0].createObjectUseLocatorRotation = false; // Will object appear to have the same angle with a hold object? (You better use only if this charactor uses 2d sprites)



        characterData.specialAttacks[0].attackDatas[1].move = new Vector3(1.2f, 0f, 0f);
        characterData.specialAttacks[0].attackDatas[1].moveSpeed = 5.25f;
        characterData.specialAttacks[0].attackDatas[1].attackForce = new Vector3[]{ new Vector3(7.75f, 10f, 0f) };
        characterData.specialAttacks[0].attackDatas[1].attackForceAir = new Vector3[]{ new Vector3(2.35f, 12.75f, 0f) };
        characterData.specialAttacks[0].attackDatas[1].attackForceBlock = new Vector3[]{ new Vector3(10f, 0f, 0f) };
        characterData.specialAttacks[0].attackDatas[1].hitDown = true;
        characterData.specialAttacks[0].attackDatas[1].hitFreezeTime = 0.15f;
        characterData.specialAttacks[0].attackDatas[1].damage = 0.8f;
        characterData.specialAttacks[0].attackDatas[1].damageAir = 0.65f;
        characterData.specialAttacks[0].attackDatas[1].castSoundIdx = new int[]{ 0 };
        characterData.specialAttacks[0].attackDatas[1].hitSoundIdx = new int[]{ 1 };
        characterData.specialAttacks[0].attackDatas[1].hitSoundVol = 0.7f;
        // The closing hit of sp-attack1 is the one that shakes the camera and knocks the target
        // down.
        characterData.specialAttacks[0].attackDatas[1].setGrounded = true;


        characterData.specialAttacks[0].attackDatas[1].shakeCamWhenHit = true;
        characterData.specialAttacks[0].attackDatas[1].edgeBouncing = false;
        characterData.specialAttacks[0].attackDatas[1].edgeBounceTime = 1f;
        characterData.specialAttacks[0].attackDatas[1].knockBackPower = 5f;


        characterData.specialAttacks[0].attackDatas[1].createObject = true;
        characterData.specialAttacks[0].attackDatas[1].createObjectName = "sp1-slash2";
        characterData.specialAttacks[0].attackDatas[1].createObjectDelay = 0.05f;
        characterData.specialAttacks[0].attackDatas[1].createObjectLifeTime = 1.3f;
        characterData.specialAttacks[0].attackDatas[1].createObjectOffset = new Vector3(2.7f, 0.3f, 0f);
        characterData.specialAttacks[0].attackDatas[1].createObjectType = CreateObjectType.sprite;
        characterData.specialAttacks[0].attackDatas[1].createObjectAttackType = ObjectAttackType.simple;
        characterData.specialAttacks[0].attackDatas[1].createObjectUseLocator = false;
        characterData.specialAttacks[0].attackDatas[1].createObjectUseLocatorRotation = false;



        //==================================================== sp-attack2	down-up
        characterData.specialAttacks[1].attackDatas.Add(new AttackData("sp-attack2-1", 0.1f, new Vector3[]{ new Vector3(-0.2f, 0.9f, 0f) }));
        // sp-attack2 is built from four entries, sp-attack2-1 to sp-attack2-4, all created with
        // the AttackData overload that omits the -1 argument. The first hit moves forward 2.95 and
        // pushes mostly along x, at 15.
        characterData.specialAttacks[1].attackDatas[0].attackForce = new Vector3[]{ new Vector3(15f, 0f, 0f) };
        characterData.specialAttacks[1].attackDatas[0].attackForceAir = new Vector3[]{ new Vector3(6f, 5f, 0f) };
        characterData.specialAttacks[1].attackDatas[0].attackForceBlock = new Vector3[]{ new Vector3(10f, 0f, 0f) };
        characterData.specialAttacks[1].attackDatas[0].move = new Vector3(2.95f, 0f, 0f);
        characterData.specialAttacks[1].attackDatas[0].moveSpeed = 4.5f;
        characterData.specialAttacks[1].attackDatas[0].hitDown = false;
        characterData.specialAttacks[1].attackDatas[0].damage = 0.3f;
        characterData.specialAttacks[1].attackDatas[0].damageAir = 0.38f;
        characterData.specialAttacks[1].attackDatas[0].castSoundIdx = new int[]{ 2, 11 };
        characterData.specialAttacks[1].attackDatas[0].hitSoundIdx = new int[]{ 1 };
        characterData.specialAttacks[1].attackDatas[0].hitSoundVol = 0.5f;
        characterData.specialAttacks[1].attackDatas[0].castSoundVol = 2.5f;
        characterData.specialAttacks[1].attackDatas[0].shakeCamWhenHit = false;
        characterData.specialAttacks[1].attackDatas[0].emitDust = true;
        characterData.specialAttacks[1].attackDatas[0].knockBackPower = 15f;

        characterData.specialAttacks[1].attackDatas.Add(new AttackData("sp-attack2-2", 0.1f, new Vector3[]{ new Vector3(-0.2f, 0.9f, 0f) }));
        characterData.specialAttacks[1].attackDatas[1].attackForce = new Vector3[]{ new Vector3(12f, 0f, 0f) };
        characterData.specialAttacks[1].attackDatas[1].attackForceAir = new Vector3[]{ new Vector3(4f, 7f, 0f) };
        characterData.specialAttacks[1].attackDatas[1].attackForceBlock = new Vector3[]{ new Vector3(10f, 0f, 0f) };
        // Moves up 2.4 with setGrounded false. When the lerp for sp-attack2-2 ends, OnLerpEnd sets
        // isKinematic to false on the Rigidbody, and OnCollisionEnter later handles the floor
        // landing for sp-attack2.
        characterData.specialAttacks[1].attackDatas[1].move = new Vector3(0.3f, 2.4f, 0f);
        characterData.specialAttacks[1].attackDatas[1].moveSpeed = 4f;
        characterData.specialAttacks[1].attackDatas[1].setGrounded = false;
        characterData.specialAttacks[1].attackDatas[1].damage = 0.3f;
        characterData.specialAttacks[1].attackDatas[1].damageAir = 0.38f;
        characterData.specialAttacks[1].attackDatas[1].hitSoundIdx = new int[]{ 1 };
        characterData.specialAttacks[1].attackDatas[1].hitSoundVol = 0.5f;
        characterData.specialAttacks[1].attackDatas[1].shakeCamWhenHit = false;

        characterData.specialAttacks[1].attackDatas.Add(new AttackData("sp-attack2-3", 0.1f, new Vector3[]{ new Vector3(-0.2f, 0.9f, 0f) }));
        characterData.specialAttacks[1].attackDatas[2].attackForce = new Vector3[]{ new Vector3(8f, 0f, 0f) };
        characterData.specialAttacks[1].attackDatas[2].attackForceAir = new Vector3[]{ new Vector3(4f, 8f, 0f) };
        characterData.specialAttacks[1].attackDatas[2].attackForceBlock = new Vector3[]{ new Vector3(10f, 0f, 0f) };
        characterData.specialAttacks[1].attackDatas[2].damage = 0.3f;
        characterData.specialAttacks[1].attackDatas[2].damageAir = 0.38f;
        characterData.specialAttacks[1].attackDatas[2].hitSoundIdx = new int[]{ 1 };
        characterData.specialAttacks[1].attackDatas[2].hitSoundVol = 0.5f;
        characterData.specialAttacks[1].attackDatas[2].shakeCamWhenHit = true;

        characterData.specialAttacks[1].attackDatas.Add(new AttackData("sp-attack2-4", 0.5f, new Vector3[]{ new Vector3(-0.2f, 0.9f, 0f) }));
        // The last hit launches mostly upward, at 18 on the ground and 18.5 in the air, knocks
        // down, and has the highest damage of the move: 0.9 on the ground and 1.
        characterData.specialAttacks[1].attackDatas[3].attackForce = new Vector3[]{ new Vector3(3f, 18f, 0f) };
        characterData.specialAttacks[1].attackDatas[3].attackForceAir = new Vector3[]{ new Vector3(3f, 18.5f, 0f) };
        characterData.specialAttacks[1].attackDatas[3].attackForceBlock = new Vector3[]{ new Vector3(10f, 0f, 0f) };
        characterData.specialAttacks[1].attackDatas[3].damage = 0.9f;
        characterData.specialAttacks[1].attackDatas[3].damageAir = 1f;
        characterData.specialAttacks[1].attackDatas[3].hitChecking = 1.15f;
        characterData.specialAttacks[1].attackDatas[3].hitSoundIdx = new int[]{ 3 };
        characterData.specialAttacks[1].attackDatas[3].hitSoundVol = 0.5f;
        characterData.specialAttacks[1].attackDatas[3].shakeCamWhenHit = true;
        characterData.specialAttacks[1].attackDatas[3].hitDown = true;
        characterData.specialAttacks[1].attackDatas[3].setGrounded = false;




        //==================================================== sp-attack3		down-down
        characterData.specialAttacks[2].attackDatas.Add(new AttackData("sp-attack3-1", 0.20f, -1, new Vector3[]{ new Vector3(-0.2f, 0.9f, 0f) }));
        // sp-attack3 has four entries. Indices 2 and 3, sp-attack3-3 and sp-attack3-3b, are mirror
        // versions of the same blow.
        characterData.specialAttacks[2].attackDatas.Add(new AttackData("sp-attack3-2", 0.20f, -1, new Vector3[]{ new Vector3(-0.2f, 0.9f, 0f) }));
        characterData.specialAttacks[2].attackDatas.Add(new AttackData("sp-attack3-3", 0.50f, -1, new Vector3[]{ new Vector3(-0.2f, 0.9f, 0f) }));
        characterData.specialAttacks[2].attackDatas.Add(new AttackData("sp-attack3-3b", 0.50f, -1, new Vector3[]{ new Vector3(-0.2f, 0.9f, 0f) }));

        // The first two hits stay in place, with move set to zero, and push sideways, 8 and then
        // 6. They also pause particles and shake the camera on hit.
        characterData.specialAttacks[2].attackDatas[0].attackForce = new Vector3[]{ new Vector3(8f, 0f, 0f) };
        characterData.specialAttacks[2].attackDatas[0].attackForceAir = characterData.specialAttacks[2].attackDatas[2].attackForce;
        characterData.specialAttacks[2].attackDatas[0].move = new Vector3(0f, 0f, 0f);
        characterData.specialAttacks[2].attackDatas[0].hitSoundIdx = new int[]{ 4 };
        characterData.specialAttacks[2].attackDatas[0].moveSpeed = 4f;
        characterData.specialAttacks[2].attackDatas[0].hitFreezeTime = 0.1f;
        characterData.specialAttacks[2].attackDatas[0].damage = 0.5f;
        characterData.specialAttacks[2].attackDatas[0].damageAir = 0.6f;
        characterData.specialAttacks[2].attackDatas[0].knockBackPower = 5f;
        characterData.specialAttacks[2].attackDatas[0].castSoundIdx = new int[]{ 12 };
        characterData.specialAttacks[2].attackDatas[0].castSoundVol = 2.5f;
        characterData.specialAttacks[2].attackDatas[0].setGrounded = false;
        characterData.specialAttacks[2].attackDatas[0].emitDust = true;
        characterData.specialAttacks[2].attackDatas[0].shakeCamWhenHit = true;
        characterData.specialAttacks[2].attackDatas[0].pauseParticleWhenHit = true;

        characterData.specialAttacks[2].attackDatas[1].attackForce = new Vector3[]{ new Vector3(6f, 0f, 0f) };
        characterData.specialAttacks[2].attackDatas[1].attackForceAir = characterData.specialAttacks[2].attackDatas[2].attackForce;
        characterData.specialAttacks[2].attackDatas[1].move = new Vector3(0f, 0f, 0f);
        characterData.specialAttacks[2].attackDatas[1].moveSpeed = 0f;
        characterData.specialAttacks[2].attackDatas[1].castSoundIdx = new int[]{ 0 };
        characterData.specialAttacks[2].attackDatas[1].hitSoundIdx = new int[]{ 4 };
        characterData.specialAttacks[2].attackDatas[1].hitFreezeTime = 0.1f;
        characterData.specialAttacks[2].attackDatas[1].damage = 0.5f;
        characterData.specialAttacks[2].attackDatas[1].damageAir = 0.6f;
        characterData.specialAttacks[2].attackDatas[1].knockBackPower = 5f;
        characterData.specialAttacks[2].attackDatas[1].shakeCamWhenHit = true;
        characterData.specialAttacks[2].attackDatas[1].pauseParticleWhenHit = true;


        //Centere
        characterData.specialAttacks[2].attackDatas[2].attackForce = new Vector3[]{ new Vector3(0.15f, 15.5f, 0f) };
        // attackForceAir refers to the same array object as attackForce, so changing an element of
        // one changes the other.
        characterData.specialAttacks[2].attackDatas[2].attackForceAir = characterData.specialAttacks[2].attackDatas[2].attackForce;
        characterData.specialAttacks[2].attackDatas[2].attackForceBlock = new Vector3[]{ new Vector3(9f, 0f, 0f) };
        characterData.specialAttacks[2].attackDatas[2].hitDown = true;
        characterData.specialAttacks[2].attackDatas[2].damage = 1.1f;
        characterData.specialAttacks[2].attackDatas[2].damageAir = 1.1f;
        characterData.specialAttacks[2].attackDatas[2].hitFreezeTime = 0.4f;
        characterData.specialAttacks[2].attackDatas[2].hitChecking = 1.15f;
        characterData.specialAttacks[2].attackDatas[2].move = new Vector3(0f, 0f, 0f);
        characterData.specialAttacks[2].attackDatas[2].moveSpeed = 0f;
        characterData.specialAttacks[2].attackDatas[2].moveOffset = 0.15f;
        characterData.specialAttacks[2].attackDatas[2].hitSoundIdx = new int[]{ 4 };
        characterData.specialAttacks[2].attackDatas[2].setGrounded = true;
        characterData.specialAttacks[2].attackDatas[2].shakeCamWhenHit = true;
        characterData.specialAttacks[2].attackDatas[2].pauseParticleWhenHit = true;
        characterData.specialAttacks[2].attackDatas[2].knockBackPower = 45f;


        // The same as index 2 except that the x values change sign: -0.15 against 0.15 for the
        // launch, and -9 against 9 for the block push. Damage, freeze and knockBackPower 45 match.
        characterData.specialAttacks[2].attackDatas[3].attackForce = new Vector3[]{ new Vector3(-0.15f, 15.5f, 0f) };
        characterData.specialAttacks[2].attackDatas[3].attackForceAir = characterData.specialAttacks[2].attackDatas[3].attackForce;
        characterData.specialAttacks[2].attackDatas[3].attackForceBlock = new Vector3[]{ new Vector3(-9f, 0f, 0f) };
        characterData.specialAttacks[2].attackDatas[3].hitDown = true;
        characterData.specialAttacks[2].attackDatas[3].damage = 1.1f;
        characterData.specialAttacks[2].attackDatas[3].damageAir = 1.1f;
        characterData.specialAttacks[2].attackDatas[3].hitFreezeTime = 0.4f;
        characterData.specialAttacks[2].attackDatas[3].hitChecking = 1.15f;
        characterData.specialAttacks[2].attackDatas[3].move = new Vector3(0f, 0f, 0f);
        characterData.specialAttacks[2].attackDatas[3].moveSpeed = 0f;
        characterData.specialAttacks[2].attackDatas[3].moveOffset = 0.15f;
        characterData.specialAttacks[2].attackDatas[3].hitSoundIdx = new int[]{ 4 };
        characterData.specialAttacks[2].attackDatas[3].setGrounded = true;
        characterData.specialAttacks[2].attackDatas[3].shakeCamWhenHit = true;
        characterData.specialAttacks[2].attackDatas[3].pauseParticleWhenHit = true;
        characterData.specialAttacks[2].attackDatas[3].knockBackPower = 45f;


        //==================================================== xAttack 1
        characterData.specialAttacks[3].attackDatas.Add(new AttackData("sp-attack4-1", 0.5f, -1, new Vector3[]{ new Vector3(-0.2f, 0.9f, 0f) } ));

        // sp-attack4 moves forward 3.35 after a 0.34 delay. Its cast sound starts at 0.26,
        // slightly before the movement. It is the only entry here with edgeBouncing true, lasting
        // 1.75.
        characterData.specialAttacks[3].attackDatas[0].move = new Vector3(3.35f, 0f, 0f);
        characterData.specialAttacks[3].attackDatas[0].moveSpeed = 3.15f;
        characterData.specialAttacks[3].attackDatas[0].moveDelay = 0.34f;
        characterData.specialAttacks[3].attackDatas[0].attackForce = new Vector3[]{ new Vector3(19f, 8f, 0f) };
        characterData.specialAttacks[3].attackDatas[0].attackForceAir = new Vector3[]{ new Vector3(19.25f, 8.5f, 0f) };
        characterData.specialAttacks[3].attackDatas[0].attackForceBlock = new Vector3[]{ new Vector3(8f, 0f, 0f) };
        characterData.specialAttacks[3].attackDatas[0].moveOffset = 0.05f;
        characterData.specialAttacks[3].attackDatas[0].hitFreezeTime = 0.25f;
        characterData.specialAttacks[3].attackDatas[0].hitChecking = 1.2f;
        characterData.specialAttacks[3].attackDatas[0].damage = 0.7f;
        characterData.specialAttacks[3].attackDatas[0].damageAir = 0.52f;
        characterData.specialAttacks[3].attackDatas[0].edgeBouncing = true;
        characterData.specialAttacks[3].attackDatas[0].edgeBounceTime = 1.75f;
        characterData.specialAttacks[3].attackDatas[0].knockBackPower = 17f;
        characterData.specialAttacks[3].attackDatas[0].castSoundIdx = new int[]{ 0, 9 };
        characterData.specialAttacks[3].attackDatas[0].castSoundVol = 3f;
        characterData.specialAttacks[3].attackDatas[0].castSoundDelay = 0.26f;
        characterData.specialAttacks[3].attackDatas[0].hitSoundIdx = new int[]{ 1 };
        characterData.specialAttacks[3].attackDatas[0].setGrounded = true;
        characterData.specialAttacks[3].attackDatas[0].shakeCamWhenHit = true;
        characterData.specialAttacks[3].attackDatas[0].emitDust = true;
        characterData.specialAttacks[3].attackDatas[0].hitDown = true;


        //==================================================== xAttack 2
        characterData.specialAttacks[4].attackDatas.Add(new AttackData("sp-attack5-1", 0.5f, -1, new Vector3[]{ new Vector3(-0.2f, 0.9f, 0f) } ));

        // sp-attack5 mirrors sp-attack4's timing, with a 0.16 delay for both the move and the cast
        // sound. Its force is mostly vertical, 18 on the ground and 17 in the air, and it is
        // shorter and forward by 1.25.
        characterData.specialAttacks[4].attackDatas[0].move = new Vector3(1.25f, 0f, 0f);
        characterData.specialAttacks[4].attackDatas[0].moveSpeed = 3.15f;
        characterData.specialAttacks[4].attackDatas[0].moveDelay = 0.16f;
        characterData.specialAttacks[4].attackDatas[0].attackForce = new Vector3[]{ new Vector3(1f, 18f, 0f) };
        characterData.specialAttacks[4].attackDatas[0].attackForceAir = new Vector3[]{ new Vector3(1f, 17f, 0f) };
        characterData.specialAttacks[4].attackDatas[0].attackForceBlock = new Vector3[]{ new Vector3(8f, 0f, 0f) };
        characterData.specialAttacks[4].attackDatas[0].moveOffset = 0.05f;
        characterData.specialAttacks[4].attackDatas[0].hitFreezeTime = 0.25f;
        characterData.specialAttacks[4].attackDatas[0].hitChecking = 1.2f;
        characterData.specialAttacks[4].attackDatas[0].damage = 0.8f;
        characterData.specialAttacks[4].attackDatas[0].damageAir = 0.7f;
        characterData.specialAttacks[4].attackDatas[0].knockBackPower = 25f;
        characterData.specialAttacks[4].attackDatas[0].castSoundIdx = new int[]{ 0, 10 };
        characterData.specialAttacks[4].attackDatas[0].castSoundVol = 3f;
        characterData.specialAttacks[4].attackDatas[0].castSoundDelay = 0.16f;
        characterData.specialAttacks[4].attackDatas[0].hitSoundIdx = new int[]{ 1 };
        characterData.specialAttacks[4].attackDatas[0].setGrounded = true;
        characterData.specialAttacks[4].attackDatas[0].shakeCamWhenHit = true;
        characterData.specialAttacks[4].attackDatas[0].emitDust = true;
        characterData.specialAttacks[4].attackDatas[0].hitDown = true;




        // Runs after every per-entry setting of the basic attacks, so the hit, block and break
        // sound values it writes are the ones each entry ends with.
        foreach(AttackData a in characterData.attackDatas)
        {
            a.hitSoundVol = 0.7f;
            a.blockSoundIdx = 7;
            a.blockSoundVol = 1f;
            a.breakSoundIdx = 8;
            a.breakSoundVol = 1.5f;
        }

        // The special-attack version of the loop above. It walks every entry of every
        // SpecialAttack and uses a louder hit volume of 1 and break volume of 2.
        foreach(SpecialAttack s in characterData.specialAttacks)
        {
            foreach(AttackData b in s.attackDatas)
            {
                b.hitSoundVol = 1f;
                b.blockSoundIdx = 7;
                b.blockSoundVol = 1f;
                b.breakSoundIdx = 8;
                b.breakSoundVol = 2f;

            }
        }


        // Sets the format used by the saveJSON and loadJSON calls below to text.
        characterData.saveMode = SaveFileMode.text;

    }














    //************************* Under Do not touch - 건드리지 마시오
    public override void Start()
    {
        // The data is built before base.Start runs, so the base setup sees a complete
        // characterData.
        CreateData();

        base.Start();

    }

    //********************************************************* JSON ---------------------------------
    public override void SaveJSON()
    {

        // SaveJSON, LoadJSON and DeleteData all use the file name Swordsman.json. Changing it in
        // only one place would leave the others pointing at a different file.
        characterData.saveJSON("Swordsman.json");

    }
    public override void LoadJSON()
    {

        // The loaded object replaces characterData, so values from the file take the place of
        // those set by CreateData.
        characterData = characterData.loadJSON("Swordsman.json");

    }
    public override void DeleteData()
    {
        characterData.deleteFile("Swordsman.json");
    }
    //---------------------------------------------------------------------------------------

















    //********************************************* Special Attack here ======================
    public override void spAttack(string spName)
    {
        // Takes a separate path only for sp-attack3, and only when all of these hold: it is not
        // already playing, the character is not recovering, and its cooldown has finished. Every
        // other name, or sp-attack3 that fails any of these checks, goes through the one-argument
        // base call.
        if((spName=="sp-attack3") && !animator.IsAnimationPlaying("sp-attack3") && !isRecoverying() && !characterData.isSkillCoolingDown("sp-attack3")){

            // Passes 0.15 as the extra argument to the base call, which is used only on this path.
            base.spAttack(spName, 0.15f);
        }else{
            base.spAttack(spName);
        }
    }




    public override void OnLerpEnd(string actionName , int lerpIdx){

        // Called when a movement lerp ends. After the upward lerp of sp-attack2-2, this sets
        // isKinematic to false before the base handler runs.
        if(actionName == "sp-attack2-2"){
            Rigidbody.isKinematic = false;
        }

        base.OnLerpEnd(actionName, lerpIdx);

        // Logs every lerp end, for every action name.
        Debug.Log("sword " + actionName + " End. ");
    }








    //====================================
    public override void OnCollisionEnter(Collision col)
    {
        // Only floor contact is handled here, and every other tag goes straight to the base. On
        // the floor, the two special cases below do not call the base handler.
        if(col.gameObject.tag == "floor"){
            // Landing during the downward jump attack stops the body and clears the jumping state.
            // It then plays the jump-attack2End animation, sound 6 and a camera shake.
            if(animator.IsAnimationPlaying("jump-attack2")){
                GetComponent<Rigidbody>().velocity = Vector3.zero;
                setJumpingFalse();

                animator.Play("jump-attack2End");
                playSound(6, 1);

                MainControl.shakeCam();

            }else if(animator.IsAnimationPlaying("sp-attack2")){
                // Lands sp-attack2 only near the end of its animation. For example, if the current
                // animation has 20 frames, contact at frame index 16 or later stops the body and
                // plays jumpEnd. An earlier contact does nothing and does not call the base.
                int[] a = animator.GetAnimationFrameCounts();
                if(animator.currentFrameIndex >= a[animator.currentAnimationIndex]-4){
                    GetComponent<Rigidbody>().velocity = Vector3.zero;
                    animator.Play("jumpEnd");
                }

            }else{
                base.OnCollisionEnter(col);
            }
        }else{
            base.OnCollisionEnter(col);
        }

    }




    public override void OnSpriteFrameStart(SpriteFactory.Sprite.FrameEvent frameEvent)
    {
        // The base handler runs first, and the checks below then add extra effects. The ifs are
        // independent, so each event string is compared in turn.
        base.OnSpriteFrameStart(frameEvent);

        if(frameEvent.eventString == "jump-attack2Hold"){
            // Gives the brief upward velocity of 4 that comes before jump-attack2's delayed
            // downward move.
            GetComponent<Rigidbody>().velocity = new Vector3(0, 4, 0);
        }

        if(frameEvent.eventString == "sp3Voice"){
            playSound(12, 2.5f);
        }
        
        if(frameEvent.eventString == "spExplode"){
            // Particle system 4 is emitted 1.77 units below the character's position. Sound 6 and
            // a camera shake go with it, and childEffect is set only when a GameObject comes back.
            GameObject g = emitParticleSystem (4, new Vector3(transform.position.x, transform.position.y - 1.77f, transform.position.z), true, false);
            playSound(6, 1);

            MainControl.shakeCam();
            if(g != null)childEffect = g.GetComponent<ParticleSystem>();

        }


        if(frameEvent.eventString == "playFalling"){
            // Switches straight to the falling animation when this frame event fires.
            animator.Play("falling");
        }

    }



    //==================
    IEnumerator spAttack3Effect ()
    {
        // Plays the sp-attack3 voice, sound 12 at volume 2.5, in two cases: when _isSP3Preparing
        // is false, or when sp-attack3 is playing as an SP attack and the character is not
        // recovering. With the field at its starting value of false, the first test alone lets the
        // sound play.
        if(!_isSP3Preparing || (!isRecoverying() && isSPAttacking() && animator.IsAnimationPlaying("sp-attack3")))
        {
            playSound(12, 2.5f);
        }

        // Waits half a second and then checks the same sp-attack3 conditions again, this time also
        // requiring _isSP3Preparing to be true.
        yield return new WaitForSeconds(0.5f);
        if(_isSP3Preparing && !isRecoverying() && isSPAttacking() && animator.IsAnimationPlaying("sp-attack3")) {
        }
    }



}
