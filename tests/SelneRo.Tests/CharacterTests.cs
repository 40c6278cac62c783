using SelneRo;

namespace SelneRo.Tests;

public class CharacterTests
{
    internal static Species MakeSpecies(string name = "Human", List<Traits> perks = null) =>
        new(name, null, 5, 4, 3, 5, 2, 1, 6, 2, 10, 18, 80, 110, 250, 5.0f, 6.5f,
            perks ?? new List<Traits>(), new List<Traits>(), "test species");

    internal static Background MakeBackground() =>
        new(new List<string> { "Scout", "Hunter" }, null, 10, 5, 2, 3, 1, 4, 3, 5, 0, 2, 4, 8, 0, null, null, "test background");

    [Fact]
    public void FiguresComeFromSpeciesAndBackground()
    {
        var character = new Character(MakeSpecies(), MakeBackground());

        // Dice values: STR 4 -> 8, FOR 5 -> 10, INS 6 -> 12, INT 2 -> 4, CNG 1 -> 3.
        Assert.Equal((12 + 10) * 2 + 10, character.GetLP());
        Assert.Equal((8 + 10) * 2 + 5, character.GetSP());
        Assert.Equal(12 * 2 + 3, character.GetMP());
        Assert.Equal(7 + 3, character.GetFSR(7));
        Assert.Equal(2, character.GetAttackRnd());
        Assert.Equal(1, character.GetAttackBonus());
        Assert.Equal(4, character.GetDefBonus());
        Assert.Equal(8 + 10 + 3, character.GetIntimidate());
        Assert.Equal(4 + 12 + 3, character.GetPersuade());
    }
}
