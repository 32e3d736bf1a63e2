/// <summary>
/// The two data builders every character has.
/// </summary>
public interface initData
{
    void CreateData();
    void initAttackData();
}
