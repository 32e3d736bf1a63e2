/*
 * A character's stats, enabled actions, effect indices and attack, special-attack and command
 * tables, written to or read from indented JSON under Application.persistentDataPath.
 * player.spAttack reads specialAttacks, sp, recoverySpriteName and the cast-effect indices from
 * it, and isSkillCoolingDown compares a special attack's coolDownEnd with Time.time.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Newtonsoft.Json;

namespace CharController
{
    /// <summary>
    /// A character's stats and tables, saved to and loaded from a JSON text file.
    /// </summary>
    public class CharacterData
    {
        public string name;
        public int level;
        public int next;
        public float hp, maxHp;
        /// <summary>
        /// spAttack refuses a cast when sp is below the special attack's spCost, and otherwise
        /// subtracts that cost.
        /// </summary>
        public float sp, maxSp, spRecovery, damageSPRecovery;
        public float ep, maxEp, epRecovery, epRecoveryMove;
        public int STR, DEF, DEX;
        public float antiKnockdownDEF;
        public float speed;
        public Inventory inventory = new Inventory();

        public bool dodgeEnable;
        public float dodgeSpeed;
        public float dodgeCostEP;
        public int dodgeSoundIdx;
        public float dodgeSoundVol;
        public int dodgeDustIdx;
        public Vector3 dodgeDistant, dodgeDustPos, dodgeForce;
        public int dodgeAttackIdx;

        public bool blockEnable;
        public int blockCostEP, blockHitCostEP, blockSPRecovery;
        public int blockHitSoundIdx;
        public float blockHitSoundVol;
        public int blockParticleIdx;

        public bool jumpEnable, jumpAttackEnable, jumpAttack2Enable;
        public float jumpDelay, jumpPowerX, jumpPowerY;
        public int jumpAttackIdx, jumpAttack2Idx;

        public bool runEnable;
        public float runSpeed, runCostEP, runEndVelocity, runJumpPowerX;

        public int hitParticleIdx;
        public int spCastSoundIdx, spCastParticleIdx;
        public bool reversalEnable;
        public int reversalParticleIdx;
        public Vector3 reversalForce;

        public string ultraAttackName;
        public string[] targetTags;
        /// <summary>
        /// While any animation named in recoverySpriteName plays, isRecoverying is true and
        /// spAttack casts nothing.
        /// </summary>
        public string[] recoverySpriteName, ultraCancelSpriteName, unAttackSpriteName;
        public string[] attackAreaName, blockColliderName;

        public List<AttackData> attackDatas;
        public List<SpecialAttack> specialAttacks;
        public List<specialMoveInput> commandList;
        public SaveFileMode saveMode;

        public void saveJSON(string file)
        {
            // SpecialAttack marks coolDownEnd to be ignored, so a running cool-down is not
            // written.
            File.WriteAllText(path(file), JsonConvert.SerializeObject(this, Formatting.Indented));
        }

        public CharacterData loadJSON(string file)
        {
            // Returns a new object and leaves this one as it was, so the caller has to keep the
            // result.
            return JsonConvert.DeserializeObject<CharacterData>(File.ReadAllText(path(file)));
        }

        public void deleteFile(string file)
        {
            File.Delete(path(file));
        }

        public bool isSkillCoolingDown(string spName)
        {
            // Find takes the first special attack with that name. An unknown name, or one never
            // cast while Time.time is above 0, counts as ready. Cast at 3 with coolDownTime 2, an
            // attack is cooling down until Time.time reaches 5.
            SpecialAttack sp = specialAttacks.Find(s => s.name == spName);
            return sp != null && Time.time < sp.coolDownEnd;
        }

        static string path(string file)
        {
            return Path.Combine(Application.persistentDataPath, file);
        }
    }
}
