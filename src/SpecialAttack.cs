using System.Collections.Generic;
using Newtonsoft.Json;

namespace CharController
{
    /// <summary>
    /// A special attack: its hits in order, what it costs and how long it cools down.
    /// </summary>
    public class SpecialAttack
    {
        public string name;
        public int spCost;
        public List<AttackData> attackDatas = new List<AttackData>();
        public float coolDownTime;
        public bool castSPEffect;
        public bool ultraCancel;

        // Time.time at which the cool-down of the last cast is over; not part of the saved data.
        [JsonIgnore]
        public float coolDownEnd;

        public SpecialAttack(string name, int spCost)
        {
            this.name = name;
            this.spCost = spCost;
        }
    }
}
