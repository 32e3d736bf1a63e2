/*
 * Builds each character and checks its name, that its animator and rigidbody exist, and that its
 * stored indices and ultra name point at entries with the expected names.
 */
using CharController;
using Xunit;

public class StartTests
{
    [Theory]
    [InlineData("dwarf", "Dwarf")]
    [InlineData("monk", "Monk")]
    [InlineData("swordsman", "Swordsman")]
    public void StartBuildsTheTablesTheIndicesPointInto(string character, string name)
    {
        player p = Scene.Build(character);
        CharacterData data = p.characterData;

        Assert.Equal(name, data.name);
        Assert.NotNull(p.animator);
        Assert.NotNull(p.Rigidbody);
        // Each index must select the entry named for it, not merely fall in range.
        Assert.Equal("jump-attack1", data.attackDatas[data.jumpAttackIdx].name);
        Assert.Equal("jump-attack2", data.attackDatas[data.jumpAttack2Idx].name);
        Assert.Equal("dodge-attack", data.attackDatas[data.dodgeAttackIdx].name);
        Assert.Contains(data.specialAttacks, s => s.name == data.ultraAttackName);
    }
}
