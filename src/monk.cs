using UnityEngine;
using System.Collections.Generic;
using CharController;
public class monk : player,initData
{
	
	public monk()
	{

	}
	public override void Start ()
	{
		CreateData();

		base.Start();
	}

	public override void OnGUI()
	{
		base.OnGUI();

	}
	public void CreateData()
	{
		maxCombo = 5;
		getItemRange = 4.5f;
		
		characterData.speed = 4.5f;
		
		characterData.level = 0;
		characterData.hp = 87;
		characterData.maxHp = 87;
		characterData.sp = 80;
		characterData.maxSp = 80;
		characterData.spRecovery = 2;
		characterData.next = 50;
		
		characterData.STR = 10;
		characterData.DEF = 0;
		characterData.DEX = 0;
		initAttackData();
	}

	public void initAttackData()
	{
		characterData.name = "Monk";

		characterData.inventory.maxSpace=4;
		//墊步設定
		characterData.dodgeEnable = true;
		characterData.blockEnable = false;
		
		characterData.attackDatas =new List<AttackData>();
		
		characterData.specialAttacks =new List<SpecialAttack>();
		
		characterData.speed = 4.5f;
		characterData.spRecovery = 1.2f;
		characterData.damageSPRecovery = 2f;
		characterData.dodgeSpeed = 3.55f;
		characterData.dodgeSoundVol = 2f;
		characterData.dodgeCostEP=25f;
		characterData.dodgeDustIdx = 1;
		characterData.dodgeDistant=new Vector3(3.0f,0,0);
		characterData.dodgeDustPos=new Vector3(0,-1.1f,0);
		characterData.dodgeForce=new Vector3(7.75f,2f,4.75f);
		
		//防禦设定
		characterData.ep = 100;
		characterData.maxEp = 100;
		characterData.epRecovery = 34;
		characterData.epRecoveryMove = 17f;
		
		//跳躍設定
		characterData.jumpEnable = true;
		characterData.jumpDelay = 0.06f;
		characterData.jumpPowerX = 4.27f;
		characterData.jumpPowerY = 6.32f;
		characterData.jumpAttackEnable = true;
		characterData.jumpAttack2Enable = true;
		characterData.jumpAttackIdx=5;
		characterData.jumpAttack2Idx=6;

		characterData.dodgeSoundIdx = 6;
		
		characterData.antiKnockdownDEF = 1.0f;
		characterData.runEnable = true;
		characterData.runSpeed = 1.96f;
		characterData.runCostEP = 20.0f;
		characterData.runEndVelocity = 9.85f;
		characterData.runJumpPowerX = 6.25f;
		characterData.hitParticleIdx = 0;
		characterData.blockParticleIdx = 3;
		characterData.spCastSoundIdx = 7;
		characterData.spCastParticleIdx = 2;
		
		characterData.reversalParticleIdx = 2;
		characterData.reversalEnable = true;
		characterData.reversalForce = new Vector3(2.52f,5.35f,0);
		
		characterData.ultraAttackName = "sp-attack1";
		characterData.targetTags = new string[] {"enemy", "boss", "breakable"};
		
		characterData.attackDatas.Add(new AttackData("attack1",0.07f,-1,new Vector3[]{new Vector3(-0.2f,0.9f,0)},true));
		characterData.attackDatas.Add(new AttackData("attack2",0.07f,-1,new Vector3[]{new Vector3(-0.2f,0.9f,0)},true));
		characterData.attackDatas.Add(new AttackData("attack3",0.1f,-1,new Vector3[]{new Vector3(-0.1f,0.9f,0)},true));
		characterData.attackDatas.Add(new AttackData("attack4",0.1f,-1,new Vector3[]{new Vector3(-0.3f,1.3f,0)},true));
		characterData.attackDatas.Add(new AttackData("attack5",0.45f,-1,new Vector3[]{new Vector3(-0.3f,1f,0)},true));
		
		characterData.attackDatas[0].attackForceAir =new Vector3[]{new Vector3(0.75f,3.75f,0)};
		characterData.attackDatas[1].attackForceAir =new Vector3[]{new Vector3(0.75f,3.75f,0)};
		characterData.attackDatas[2].attackForceAir =new Vector3[]{new Vector3(0.75f,5.25f,0)};
		characterData.attackDatas[3].attackForceAir =new Vector3[]{new Vector3(0.75f,6.5f,0)};
		
		characterData.attackDatas[4].hitDown=true;
		characterData.attackDatas[4].attackForce =new Vector3[]{new Vector3(9f,14.5f,0)};
		characterData.attackDatas[4].attackForceAir =new Vector3[]{new Vector3(7.75f,12.8f,0)};
		
		characterData.recoverySpriteName=new string[]{"hit1","hit2","hitfly","down","getup","getItem","jumpEnd","runStop","dodge"};
		characterData.ultraCancelSpriteName=new string[]{"hit1","hit2","getup","throwItem1","jumpEnd","dodge"};
		characterData.unAttackSpriteName=new string[]{"down"};
		characterData.attackAreaName=new string[]{"hit"};
		
		characterData.attackDatas[0].shakeCamWhenHit=false;
		characterData.attackDatas[1].shakeCamWhenHit=false;
		characterData.attackDatas[2].shakeCamWhenHit=false;
		characterData.attackDatas[3].shakeCamWhenHit=false;
		characterData.attackDatas[4].shakeCamWhenHit=true;
		
		characterData.attackDatas[0].damage =0.45f;
		characterData.attackDatas[1].damage =0.45f;
		characterData.attackDatas[2].damage =0.6f;
		characterData.attackDatas[3].damage =0.7f;
		characterData.attackDatas[4].damage =1;
		
		characterData.attackDatas[0].damageAir =0.45f;
		characterData.attackDatas[1].damageAir =0.45f;
		characterData.attackDatas[2].damageAir =0.55f;
		characterData.attackDatas[3].damageAir =0.75f;
		characterData.attackDatas[4].damageAir =0.8f;
		
		characterData.attackDatas[0].castSoundIdx =new int[]{0};
		characterData.attackDatas[0].hitSoundIdx =new int[]{1};
		characterData.attackDatas[0].castSoundVol=0.3f;
		characterData.attackDatas[0].hitSoundVol=0.5f;
		characterData.attackDatas[1].castSoundIdx =new int[]{0};
		characterData.attackDatas[1].hitSoundIdx =new int[]{1};
		characterData.attackDatas[1].castSoundVol=0.3f;
		characterData.attackDatas[1].hitSoundVol=0.5f;
		characterData.attackDatas[2].castSoundIdx =new int[]{2,9};
		characterData.attackDatas[2].hitSoundIdx =new int[]{3};
		characterData.attackDatas[2].castSoundVol=2f;
		characterData.attackDatas[2].castSoundDelay=0.23f;
		characterData.attackDatas[3].castSoundIdx =new int[]{2,10};
		characterData.attackDatas[3].hitSoundIdx =new int[]{8};
		characterData.attackDatas[3].castSoundVol=2f;
		characterData.attackDatas[3].castSoundDelay=0.16f;
		characterData.attackDatas[4].castSoundIdx =new int[]{4,11};
		characterData.attackDatas[4].hitSoundIdx =new int[]{5};
		characterData.attackDatas[4].castSoundVol=3.6f;
		characterData.attackDatas[4].castSoundDelay=0.33f;
		
		characterData.attackDatas[2].antiForceFreezeTime=0.2f;
		characterData.attackDatas[2].knockBackPower = 5;
		
		characterData.attackDatas[3].antiForceFreezeTime=0.25f;
		characterData.attackDatas[3].knockBackPower = 15;
		
		characterData.attackDatas[4].antiForceFreezeTime=0.45f;
		characterData.attackDatas[4].knockBackPower = 25;
		
		characterData.attackDatas.Add(new AttackData("jump-attack1",0.35f,-1,new Vector3[]{new Vector3(-0.3f,0.7f,0)}));
		characterData.attackDatas[5].attackForce =new Vector3[]{new Vector3(10f,7.6f,0)};
		characterData.attackDatas[5].attackForceAir =new Vector3[]{new Vector3(9.5f,6.5f,0)};
		characterData.attackDatas[5].attackForceBlock =new Vector3[]{new Vector3(16.7f,0,0)};
		characterData.attackDatas[5].hitDown=true;
		characterData.attackDatas[5].shakeCamWhenHit=false;
		characterData.attackDatas[5].emitDust=false;
		characterData.attackDatas[5].isBasicCombo =false;
		characterData.attackDatas[5].edgeBouncing=false;
		characterData.attackDatas[5].edgeBounceTime=1f;
		
		characterData.attackDatas[5].damage =0.8f;
		characterData.attackDatas[5].damageAir =0.7f;
		
		characterData.attackDatas[5].castSoundIdx =new int[]{2,10};
		characterData.attackDatas[5].hitSoundIdx =new int[]{8};
		characterData.attackDatas[5].castSoundVol=2.3f;
		
		characterData.attackDatas[5].knockBackPower = 25;
		characterData.attackDatas[5].antiForceFreezeTime=0.35f;
		
		characterData.attackDatas.Add(new AttackData("jump-attack2",0.35f,-1,new Vector3[]{new Vector3(-0.3f,0.7f,0)}));
		characterData.attackDatas[6].attackForce =new Vector3[]{new Vector3(1.8f,0f,0)};
		characterData.attackDatas[6].attackForceAir =new Vector3[]{new Vector3(1.2f,10.5f,0)};
		characterData.attackDatas[6].attackForceBlock =new Vector3[]{new Vector3(0.7f,0,0)};
		characterData.attackDatas[6].hitDown=false;
		characterData.attackDatas[6].shakeCamWhenHit=false;
		characterData.attackDatas[6].emitDust=false;
		characterData.attackDatas[6].isBasicCombo =false;
		characterData.attackDatas[6].edgeBouncing=false;
		characterData.attackDatas[6].edgeBounceTime=1f;
		
		characterData.attackDatas[6].damage =0.35f;
		characterData.attackDatas[6].damageAir =0.35f;
		
		characterData.attackDatas[6].castSoundIdx =new int[]{0};
		characterData.attackDatas[6].hitSoundIdx =new int[]{1};
		
		characterData.attackDatas[6].knockBackPower = 5;
		characterData.attackDatas[6].antiForceFreezeTime=0.35f;
		
		characterData.dodgeAttackIdx =7;
		characterData.attackDatas.Add(new AttackData("dodge-attack",0.35f,-1,new Vector3[]{new Vector3(-0.3f,0.7f,0)}));
		characterData.attackDatas[7].attackForce =new Vector3[]{new Vector3(10.8f,6.6f,0)};
		characterData.attackDatas[7].attackForceAir =new Vector3[]{new Vector3(9.5f,6.3f,0)};
		characterData.attackDatas[7].attackForceBlock =new Vector3[]{new Vector3(6.7f,0,0)};
		characterData.attackDatas[7].move =new Vector3(9.5f,1,0);
		characterData.attackDatas[7].hitDown=true;
		characterData.attackDatas[7].shakeCamWhenHit=false;
		characterData.attackDatas[7].emitDust=true;
		characterData.attackDatas[7].isBasicCombo =false;
		characterData.attackDatas[7].edgeBouncing=false;
		characterData.attackDatas[7].edgeBounceTime=1f;
		
		characterData.attackDatas[7].damage =0.8f;
		characterData.attackDatas[7].damageAir =0.65f;
		
		characterData.attackDatas[7].castSoundIdx =new int[]{0,10};
		characterData.attackDatas[7].castSoundVol=2.5f;
		characterData.attackDatas[7].hitSoundIdx =new int[]{8};
		
		characterData.attackDatas[7].knockBackPower = 30;
		characterData.attackDatas[7].antiForceFreezeTime=0.35f;
		
		characterData.commandList = new List<specialMoveInput>();
		
		characterData.commandList.Add(new specialMoveInput("Special Attack 3","sp-attack3"
		                                                   ,0.5f
		                                                   ,2
		                                                   ,new inputKey[]{inputKey.down,inputKey.up
												                                ,inputKey.attack
			}));
		
		
		characterData.commandList.Add(new specialMoveInput("Special Attack 2","sp-attack2"
		                                                   ,0.45f
		                                                  , 1
		                                                  ,new inputKey[]{inputKey.down			
			                                                                     ,inputKey.right	
				                                                                 ,inputKey.attack
			}));
		characterData.commandList.Add(new specialMoveInput("Special Attack 2","sp-attack2"
		                                                   ,0.45f
		                                                   ,1
		                                                   ,new inputKey[]{inputKey.down			
			                                                                , inputKey.left		
																			,inputKey.attack
			}));
		
		
		
		
		characterData.commandList.Add(new specialMoveInput("Special Attack 4","sp-attack4"
		                                                   ,0.13f
		                                                   ,0
		                                                   ,new inputKey[]{inputKey.down
												                                ,inputKey.attack
			}));
		
		
		characterData.commandList.Add(new specialMoveInput("Special Attack 4","sp-attack4"
		                                                   ,0.13f
		                                                   ,0
		                                                   ,new inputKey[]{inputKey.attack
				                                                           ,inputKey.down
			}));
		
		
		characterData.commandList.Add(new specialMoveInput("Special Attack 5","sp-attack5"
		                                                   ,0.45f
		                                                   ,0
		                                                   ,new inputKey[]{inputKey.down
												                                ,inputKey.jump
			}));
		
		
		characterData.commandList.Add(new specialMoveInput("Special Attack 5","sp-attack5"
		                                                   ,0.32f
		                                                   ,0
		                                                   , new inputKey[]{inputKey.jump
												                               , inputKey.down
			}));
		
		
		
		
		characterData.commandList.Add(new specialMoveInput("Special Attack 6","sp-attack6"
		                                                   ,0.13f
		                                                   ,0
		                                                   ,new inputKey[]{inputKey.up
												                                ,inputKey.attack
			}));
		
		
		characterData.commandList.Add(new specialMoveInput("Special Attack 6","sp-attack6"
		                                                   ,0.13f
		                                                   ,0
		                                                   ,new inputKey[]{inputKey.attack
				                                                                ,inputKey.up
			}));

		characterData.commandList.Add(new specialMoveInput("Run","run"
		                                                   ,0.35f
		                                                   ,0
		                                                   ,new inputKey[]{inputKey.right
			                                                  ,inputKey.right
			}));

		characterData.commandList.Add(new specialMoveInput("Run","run"
		                                                   ,0.35f
		                                                   ,0
		                                                   ,new inputKey[]{inputKey.left
			                                                  ,inputKey.left
			}));
		
		
		characterData.specialAttacks.Add(new SpecialAttack("sp-attack1",35));
		characterData.specialAttacks.Add(new SpecialAttack("sp-attack2",0));
		characterData.specialAttacks.Add(new SpecialAttack("sp-attack3",0));
		characterData.specialAttacks.Add(new SpecialAttack("sp-attack4",0));
		characterData.specialAttacks.Add(new SpecialAttack("sp-attack5",0));
		characterData.specialAttacks.Add(new SpecialAttack("sp-attack6",0));
		
		characterData.specialAttacks[0].coolDownTime=2f;
		characterData.specialAttacks[0].castSPEffect=true;
		characterData.specialAttacks[0].ultraCancel=true;
		
		characterData.specialAttacks[1].coolDownTime=2f;
		characterData.specialAttacks[1].castSPEffect=false;
		
		characterData.specialAttacks[2].coolDownTime=2f;
		characterData.specialAttacks[2].castSPEffect=false;
		
		characterData.specialAttacks[3].coolDownTime=1f;
		characterData.specialAttacks[3].castSPEffect=false;
		
		characterData.specialAttacks[4].coolDownTime=1f;
		characterData.specialAttacks[4].castSPEffect=false;
		
		characterData.specialAttacks[5].coolDownTime=1f;
		characterData.specialAttacks[5].castSPEffect=false;





		
		
		
		characterData.specialAttacks[0].attackDatas.Add(new AttackData("sp-attack1",0.3f,-1,new Vector3[]{new Vector3(-0.2f,0.9f,0)}));
		characterData.specialAttacks[0].attackDatas[0].move =new Vector3(0f,0,0);
		characterData.specialAttacks[0].attackDatas[0].moveSpeed = 3.85f;
		characterData.specialAttacks[0].attackDatas[0].moveDelay = 0.35f;
		
		characterData.specialAttacks[0].attackDatas[0].attackForce = new Vector3[]{new Vector3(23f,8.5f,0f)};
		characterData.specialAttacks[0].attackDatas[0].attackForceAir = new Vector3[]{new Vector3(23f,9.0f,0f)};
		characterData.specialAttacks[0].attackDatas[0].attackForceBlock = new Vector3[]{new Vector3(12f,0,0f)};
		
		characterData.specialAttacks[0].attackDatas[0].moveOffset = 0.05f;
		
		characterData.specialAttacks[0].attackDatas[0].hitFreezeTime=0.42f;
		characterData.specialAttacks[0].attackDatas[0].hitChecking=1.15f;
		
		characterData.specialAttacks[0].attackDatas[0].damage =0.8f;
		characterData.specialAttacks[0].attackDatas[0].damageAir =0.7f;
		characterData.specialAttacks[0].attackDatas[0].magicDamage =1.3f;
		
		characterData.specialAttacks[0].attackDatas[0].castSoundIdx =new int[]{2,12};
		characterData.specialAttacks[0].attackDatas[0].hitSoundIdx =new int[]{16};
		characterData.specialAttacks[0].attackDatas[0].hitSoundVol=2f;
		characterData.specialAttacks[0].attackDatas[0].castSoundVol =3.5f;
		characterData.specialAttacks[0].attackDatas[0].castSoundDelay =0f;
		characterData.specialAttacks[0].attackDatas[0].hitDown =true;
		characterData.specialAttacks[0].attackDatas[0].setGrounded =true;
		characterData.specialAttacks[0].attackDatas[0].shakeCamWhenHit =true;
		characterData.specialAttacks[0].attackDatas[0].emitDust =true;
		characterData.specialAttacks[0].attackDatas[0].edgeBouncing=true;
		characterData.specialAttacks[0].attackDatas[0].edgeBounceTime=2.35f;
		
		characterData.specialAttacks[0].attackDatas[0].knockBackPower = 55;
		
		characterData.specialAttacks[0].attackDatas[0].pauseParticleWhenHit =true;
		
		
		characterData.specialAttacks[1].attackDatas.Add(new AttackData("sp-attack2-1",0.05f,-1,new Vector3[]{new Vector3(-0.2f,0.9f,0)}));
		characterData.specialAttacks[1].attackDatas.Add(new AttackData("sp-attack2-2",0.05f,-1,new Vector3[]{new Vector3(-0.2f,0.9f,0)}));
		characterData.specialAttacks[1].attackDatas.Add(new AttackData("sp-attack2-3",0.05f,-1,new Vector3[]{new Vector3(-0.2f,0.9f,0)}));
		characterData.specialAttacks[1].attackDatas.Add(new AttackData("sp-attack2-4",0.3f,-1,new Vector3[]{new Vector3(-0.2f,0.9f,0)}));
		
		characterData.specialAttacks[1].attackDatas[0].attackForce = new Vector3[]{new Vector3(5.9f,6f,0f)};
		characterData.specialAttacks[1].attackDatas[0].attackForceAir = new Vector3[]{new Vector3(5.9f,7f,0f)};
		characterData.specialAttacks[1].attackDatas[0].attackForceBlock = new Vector3[]{new Vector3(15f,0,0f)};
		characterData.specialAttacks[1].attackDatas[0].hitDown=true;
		
		characterData.specialAttacks[1].attackDatas[0].move =new Vector3(4.6f,0,0);
		characterData.specialAttacks[1].attackDatas[0].moveSpeed = 3.2f;
		characterData.specialAttacks[1].attackDatas[0].moveDelay = 0.2f;
		characterData.specialAttacks[1].attackDatas[0].hitFreezeTime=0.23f;
		
		characterData.specialAttacks[1].attackDatas[0].damage =0.45f;
		characterData.specialAttacks[1].attackDatas[0].damageAir =0.4f;
		
		characterData.specialAttacks[1].attackDatas[0].castSoundIdx =new int[]{4,13};
		characterData.specialAttacks[1].attackDatas[0].hitSoundIdx =new int[]{5};
		characterData.specialAttacks[1].attackDatas[0].castSoundVol =3.8f;
		characterData.specialAttacks[1].attackDatas[0].castSoundDelay =0f;
		
		characterData.specialAttacks[1].attackDatas[0].shakeCamWhenHit =false;
		characterData.specialAttacks[1].attackDatas[0].edgeBouncing=false;
		characterData.specialAttacks[1].attackDatas[0].edgeBounceTime=1.5f;
		characterData.specialAttacks[1].attackDatas[0].emitDust =true;
		
		characterData.specialAttacks[1].attackDatas[0].knockBackPower = 5;
		
		
		characterData.specialAttacks[1].attackDatas[1].attackForce = new Vector3[]{new Vector3(5.5f,5f,0f)};
		characterData.specialAttacks[1].attackDatas[1].attackForceAir = new Vector3[]{new Vector3(6.9f,6.7f,0f)};
		characterData.specialAttacks[1].attackDatas[1].attackForceBlock = new Vector3[]{new Vector3(15f,0,0f)};
		characterData.specialAttacks[1].attackDatas[1].hitDown=true;
		characterData.specialAttacks[1].attackDatas[1].hitFreezeTime=0.23f;
		
		characterData.specialAttacks[1].attackDatas[1].damage =0.45f;
		characterData.specialAttacks[1].attackDatas[1].damageAir =0.4f;
		
		characterData.specialAttacks[1].attackDatas[1].hitSoundIdx =new int[]{5};
		
		characterData.specialAttacks[1].attackDatas[1].shakeCamWhenHit =false;
		characterData.specialAttacks[1].attackDatas[1].edgeBouncing=false;
		characterData.specialAttacks[1].attackDatas[1].edgeBounceTime=1.5f;
		characterData.specialAttacks[1].attackDatas[1].emitDust =true;
		
		characterData.specialAttacks[1].attackDatas[1].knockBackPower = 5;
		
		
		characterData.specialAttacks[1].attackDatas[2].attackForce = new Vector3[]{new Vector3(3.9f,5f,0f)};
		characterData.specialAttacks[1].attackDatas[2].attackForceAir = new Vector3[]{new Vector3(3.9f,6f,0f)};
		characterData.specialAttacks[1].attackDatas[2].attackForceBlock = new Vector3[]{new Vector3(15f,0,0f)};
		characterData.specialAttacks[1].attackDatas[2].hitDown=true;
		characterData.specialAttacks[1].attackDatas[2].hitFreezeTime=0.23f;
		
		characterData.specialAttacks[1].attackDatas[2].damage =0.45f;
		characterData.specialAttacks[1].attackDatas[2].damageAir =0.4f;
		
		characterData.specialAttacks[1].attackDatas[2].hitSoundIdx =new int[]{5};
		
		characterData.specialAttacks[1].attackDatas[2].shakeCamWhenHit =false;
		characterData.specialAttacks[1].attackDatas[2].edgeBouncing=false;
		characterData.specialAttacks[1].attackDatas[2].edgeBounceTime=1.5f;
		characterData.specialAttacks[1].attackDatas[2].emitDust =true;
		characterData.specialAttacks[1].attackDatas[2].knockBackPower = 5;
		
		characterData.specialAttacks[1].attackDatas[3].attackForce = new Vector3[]{new Vector3(0.9f,9f,0f)};
		characterData.specialAttacks[1].attackDatas[3].attackForceAir = new Vector3[]{new Vector3(1.2f,13f,0f)};
		characterData.specialAttacks[1].attackDatas[3].attackForceBlock = new Vector3[]{new Vector3(15f,0,0f)};
		characterData.specialAttacks[1].attackDatas[3].hitDown=true;
		characterData.specialAttacks[1].attackDatas[3].hitFreezeTime=0.45f;
		characterData.specialAttacks[1].attackDatas[3].hitChecking=1.20f;
		
		characterData.specialAttacks[1].attackDatas[3].damage =0.5f;
		characterData.specialAttacks[1].attackDatas[3].damageAir =0.4f;
		characterData.specialAttacks[1].attackDatas[3].magicDamage =0.7f;
		
		
		characterData.specialAttacks[1].attackDatas[3].hitSoundIdx =new int[]{5};
		
		characterData.specialAttacks[1].attackDatas[3].shakeCamWhenHit =true;
		characterData.specialAttacks[1].attackDatas[3].edgeBouncing=false;
		characterData.specialAttacks[1].attackDatas[3].edgeBounceTime=1.5f;
		characterData.specialAttacks[1].attackDatas[3].emitDust =true;
		characterData.specialAttacks[1].attackDatas[3].knockBackPower = 10;
		
		
		characterData.specialAttacks[2].attackDatas.Add(new AttackData("sp-attack3-1",0.2f,-1,new Vector3[]{new Vector3(-0.2f,0.9f,0)}));
		
		characterData.specialAttacks[2].attackDatas.Add(new AttackData("sp-attack3-1b",0.2f,-1,new Vector3[]{new Vector3(-0.2f,0.9f,0)}));
		
		
		characterData.specialAttacks[2].attackDatas.Add(new AttackData("sp-attack3-2",0.2f,-1,new Vector3[]{new Vector3(-0.2f,0.9f,0)}));

		characterData.specialAttacks[2].attackDatas[0].move =new Vector3(3.2f,3f,0);
		characterData.specialAttacks[2].attackDatas[0].moveSpeed = 3f;
		characterData.specialAttacks[2].attackDatas[0].castSoundIdx =new int[]{6};
		characterData.specialAttacks[2].attackDatas[0].setGrounded =false;
		characterData.specialAttacks[2].attackDatas[0].moveEase =easeType.linear;
		characterData.specialAttacks[2].attackDatas[0].moveTime =0.45f;
		characterData.specialAttacks[2].attackDatas[0].moveOffset =0.05f;
		characterData.specialAttacks[2].attackDatas[0].emitDust = true;
		
		characterData.specialAttacks[2].attackDatas[1].move =new Vector3(0.11f,0.1f,0);
		characterData.specialAttacks[2].attackDatas[1].moveSpeed = 0.7f;
		characterData.specialAttacks[2].attackDatas[1].setGrounded =false;
		characterData.specialAttacks[2].attackDatas[1].castSoundIdx =new int[]{6,11};
		characterData.specialAttacks[2].attackDatas[1].castSoundVol=3.5f;
		
		characterData.specialAttacks[2].attackDatas[2].attackForce = new Vector3[]{new Vector3(.50f,16.75f,0f)};
		characterData.specialAttacks[2].attackDatas[2].attackForceAir = characterData.specialAttacks[2].attackDatas[2].attackForce;
		characterData.specialAttacks[2].attackDatas[2].attackForceBlock = new Vector3[]{new Vector3(5f,0,0f)};
		characterData.specialAttacks[2].attackDatas[2].hitDown=true;

		
		characterData.specialAttacks[2].attackDatas[2].damage =0.6f;
		characterData.specialAttacks[2].attackDatas[2].damageAir =0.67f;
		characterData.specialAttacks[2].attackDatas[2].magicDamage =0.75f;
		
		characterData.specialAttacks[2].attackDatas[2].hitFreezeTime=0.20f;
		characterData.specialAttacks[2].attackDatas[2].move =new Vector3(0,0,0);
		characterData.specialAttacks[2].attackDatas[2].move =new Vector3(1.5f,-3f,0);
		characterData.specialAttacks[2].attackDatas[2].moveSpeed = 20f;
		characterData.specialAttacks[2].attackDatas[2].moveOffset =0.05f;
		

		characterData.specialAttacks[2].attackDatas[2].hitSoundIdx =new int[]{5};
		characterData.specialAttacks[2].attackDatas[2].setGrounded =true;
		characterData.specialAttacks[2].attackDatas[2].knockBackPower = 20;

		
		characterData.specialAttacks[3].attackDatas.Add(new AttackData("sp-attack4-1",0.5f,-1,new Vector3[]{new Vector3(-0.2f,0.9f,0)}));
		
		characterData.specialAttacks[3].attackDatas[0].move =new Vector3(1.75f,0,0);
		characterData.specialAttacks[3].attackDatas[0].moveSpeed = 4.25f;
		characterData.specialAttacks[3].attackDatas[0].moveDelay = 0.12f;
		
		characterData.specialAttacks[3].attackDatas[0].attackForce = new Vector3[]{new Vector3(3.5f,12f,0f)};
		characterData.specialAttacks[3].attackDatas[0].attackForceAir = new Vector3[]{new Vector3(3.65f,12f,0f)};
		characterData.specialAttacks[3].attackDatas[0].attackForceBlock = new Vector3[]{new Vector3(8f,0,0f)};
		
		characterData.specialAttacks[3].attackDatas[0].moveOffset = 0.05f;
		
		characterData.specialAttacks[3].attackDatas[0].hitFreezeTime=0.25f;
		characterData.specialAttacks[3].attackDatas[0].hitChecking=1.2f;
		
		characterData.specialAttacks[3].attackDatas[0].damage =0.7f;
		characterData.specialAttacks[3].attackDatas[0].damageAir =0.7f;
		
		characterData.specialAttacks[3].attackDatas[0].edgeBouncing=false;
		characterData.specialAttacks[3].attackDatas[0].edgeBounceTime=0;
		
		characterData.specialAttacks[3].attackDatas[0].knockBackPower = 22;
		
		characterData.specialAttacks[3].attackDatas[0].castSoundIdx =new int[]{0,9};
		characterData.specialAttacks[3].attackDatas[0].castSoundVol=3f;
		characterData.specialAttacks[3].attackDatas[0].castSoundDelay=0.26f;
		characterData.specialAttacks[3].attackDatas[0].hitSoundIdx =new int[]{1};
		characterData.specialAttacks[3].attackDatas[0].setGrounded =true;
		characterData.specialAttacks[3].attackDatas[0].shakeCamWhenHit =true;
		characterData.specialAttacks[3].attackDatas[0].emitDust = true;
		characterData.specialAttacks[3].attackDatas[0].hitDown = true;
		
		characterData.specialAttacks[4].attackDatas.Add(new AttackData("sp-attack5-1",0.5f,-1,new Vector3[]{new Vector3(-0.2f,0.9f,0)}));
		
		characterData.specialAttacks[4].attackDatas[0].move =new Vector3(2.65f,0,0);
		characterData.specialAttacks[4].attackDatas[0].moveSpeed = 4.65f;
		characterData.specialAttacks[4].attackDatas[0].moveDelay = 0.1f;
		
		characterData.specialAttacks[4].attackDatas[0].attackForce = new Vector3[]{new Vector3(10f,0,0f)};
		characterData.specialAttacks[4].attackDatas[0].attackForceAir = new Vector3[]{new Vector3(10f,6,0f)};
		characterData.specialAttacks[4].attackDatas[0].attackForceBlock = new Vector3[]{new Vector3(8f,0,0f)};
		
		characterData.specialAttacks[4].attackDatas[0].moveOffset = 0.05f;
		
		characterData.specialAttacks[4].attackDatas[0].hitFreezeTime=0.25f;
		characterData.specialAttacks[4].attackDatas[0].hitChecking=1.2f;
		
		characterData.specialAttacks[4].attackDatas[0].damage =0.8f;
		characterData.specialAttacks[4].attackDatas[0].damageAir =0.57f;
		
		characterData.specialAttacks[4].attackDatas[0].knockBackPower = 7;
		
		characterData.specialAttacks[4].attackDatas[0].castSoundIdx =new int[]{0,10};
		characterData.specialAttacks[4].attackDatas[0].castSoundVol=3f;
		characterData.specialAttacks[4].attackDatas[0].castSoundDelay =0.16f;
		characterData.specialAttacks[4].attackDatas[0].hitSoundIdx =new int[]{1};
		characterData.specialAttacks[4].attackDatas[0].setGrounded =true;
		characterData.specialAttacks[4].attackDatas[0].shakeCamWhenHit =true;
		characterData.specialAttacks[4].attackDatas[0].emitDust = true;
		characterData.specialAttacks[4].attackDatas[0].hitDown = false;
		
		
		characterData.specialAttacks[5].attackDatas.Add(new AttackData("sp-attack6-1",0.5f,-1,new Vector3[]{new Vector3(-0.2f,0.9f,0)}));
		
		characterData.specialAttacks[5].attackDatas[0].move =new Vector3(0.9f,0,0);
		characterData.specialAttacks[5].attackDatas[0].moveSpeed = 4.15f;
		characterData.specialAttacks[5].attackDatas[0].moveDelay = 0.08f;
		
		characterData.specialAttacks[5].attackDatas[0].attackForce = new Vector3[]{new Vector3(2f,17f,0f)};
		characterData.specialAttacks[5].attackDatas[0].attackForceAir = new Vector3[]{new Vector3(2f,16f,0f)};
		characterData.specialAttacks[5].attackDatas[0].attackForceBlock = new Vector3[]{new Vector3(8f,0,0f)};
		
		characterData.specialAttacks[5].attackDatas[0].moveOffset = 0.05f;
		
		characterData.specialAttacks[5].attackDatas[0].hitFreezeTime=0.25f;
		characterData.specialAttacks[5].attackDatas[0].hitChecking=1.2f;
		
		characterData.specialAttacks[5].attackDatas[0].damage =0.57f;
		characterData.specialAttacks[5].attackDatas[0].damageAir =0.48f;
		
		characterData.specialAttacks[5].attackDatas[0].knockBackPower = 20;
		
		characterData.specialAttacks[5].attackDatas[0].castSoundIdx =new int[]{0,10};
		characterData.specialAttacks[5].attackDatas[0].castSoundVol=3f;
		characterData.specialAttacks[5].attackDatas[0].castSoundDelay =0.16f;
		characterData.specialAttacks[5].attackDatas[0].hitSoundIdx =new int[]{1};
		characterData.specialAttacks[5].attackDatas[0].setGrounded =true;
		characterData.specialAttacks[5].attackDatas[0].shakeCamWhenHit =false;
		characterData.specialAttacks[5].attackDatas[0].emitDust = true;
		characterData.specialAttacks[5].attackDatas[0].hitDown = true;
		
		foreach(AttackData a in  characterData.attackDatas)
		{
			
			a.hitSoundVol=0.7f;
			
			a.blockSoundIdx = 14;
			a.blockSoundVol = 1f;
			
		}

		characterData.saveMode=SaveFileMode.text;
	}
	public override void spAttack(string spName)
	{
		base.spAttack(spName,0f);
	
	}

	
	
	public override void OnSpriteFrameStart(SpriteFactory.Sprite.FrameEvent frameEvent)
	{
		
		base.OnSpriteFrameStart(frameEvent);
		
		
		if(frameEvent.eventString=="sp3Effect")
		{
			Debug.Log("sp3Effect call.");
			playSound(5,1f);
			MainControl.shakeCam();
			
		}
		
		if(frameEvent.eventString=="spExplode")
		{
			
			
			GameObject sp=emitParticleSystem(4,new Vector3(
				transform.position.x+2.45f*faceDirection,
				transform.position.y+0.315f,
				transform.position.z)
			                                 ,true,false);
			playSound(15,1f);
			if(sp!=null)
			{
				childEffect=sp.GetComponent<ParticleSystem>();
			}
			
		}
		
		
	}

	public override void SaveJSON()
	{
		characterData.saveJSON("Monk.json");
	}

	public override  void LoadJSON()
	{
		characterData = characterData.loadJSON("Monk.json");
	}

	public override void DeleteData()
	{
		characterData.deleteFile("Monk.json");
	}

	public override void OnLerpEnd(string actionName,int lerpIdx)
	{
		base.OnLerpEnd(actionName,lerpIdx);
		if(actionName=="sp-attack3-2")
		{
			
			Debug.Log("sp3Effect call.");
			playSound(5,1f);
			MainControl.shakeCam();
		}
		
	}

}
