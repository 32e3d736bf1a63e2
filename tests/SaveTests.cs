/*
 * Saves each character's data, changes two fields, loads the data back and compares its JSON with
 * the original, then deletes the save file twice.
 */
using System.IO;
using Newtonsoft.Json;
using UnityEngine;
using Xunit;

public class SaveTests
{
    [Theory]
    [InlineData("dwarf", "Dwarf.json")]
    [InlineData("monk", "Monk.json")]
    [InlineData("swordsman", "Swordsman.json")]
    public void SavedDataLoadsBackWholeAndDeletes(string character, string file)
    {
        Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
        string path = Path.Combine(Application.persistentDataPath, file);
        player p = Scene.Build(character);
        string saved = JsonConvert.SerializeObject(p.characterData);

        p.SaveJSON();
        // One top-level field and one nested field are changed, so the load must restore both
        // levels.
        p.characterData.hp = 1;
        p.characterData.specialAttacks[0].attackDatas[0].move = Vector3.zero;
        p.LoadJSON();

        Assert.NotEqual(1, p.characterData.hp);
        Assert.Equal(saved, JsonConvert.SerializeObject(p.characterData));
        p.DeleteData();
        Assert.False(File.Exists(path));
        // This runs again after the file is already gone, and the test fails if that throws.
        p.DeleteData();
    }
}
