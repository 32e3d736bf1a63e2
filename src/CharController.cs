namespace CharController
{
    public enum inputKey { right, left, up, down, attack, jump }

    public enum easeType { linear, velocity }

    public enum CreateObjectType { prefab, sprite }

    public enum ObjectAttackType { bomb, simple }

    public enum SaveFileMode { text }

    public class Inventory
    {
        public int maxSpace;
    }

    /// <summary>
    /// One entry of the command list: the keys that call an action within the given time.
    /// </summary>
    public class specialMoveInput
    {
        public string name;
        public string actionName;
        public float time;
        public int idx;
        public inputKey[] keys;

        public specialMoveInput(string name, string actionName, float time, int idx, inputKey[] keys)
        {
            this.name = name;
            this.actionName = actionName;
            this.time = time;
            this.idx = idx;
            this.keys = keys;
        }
    }
}
