/*
 * Tests the figures a Character derives from its species, background and trait effects. The
 * expected values are written as sums, so each term can be traced to a source.
 * CharacterTests.MakeSpecies and MakeBackground are also used by CharacterRuleTests.
 */
using SelneRo;

namespace SelneRo.Tests;

public class CharacterTests
{
    /// <summary>
    /// A null perks argument becomes an empty list. The name can be changed to reach the name-based
    /// rules, such as the Clockwork rules.
    /// </summary>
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
        // SP is (8 + 10) × 2 + the background's 5, which is 41.
        Assert.Equal((8 + 10) * 2 + 5, character.GetSP());
        // MP is the INS die (12) × 2 + the CNG die (3), which is 27.
        Assert.Equal(12 * 2 + 3, character.GetMP());
        Assert.Equal(7 + 3, character.GetFSR(7));
        Assert.Equal(2, character.GetAttackRnd());
        Assert.Equal(1, character.GetAttackBonus());
        Assert.Equal(4, character.GetDefBonus());
        // Intimidate is 8 + 10 + 3 = 21. Persuade on the next line is 4 + 12 + 3 = 19.
        Assert.Equal(8 + 10 + 3, character.GetIntimidate());
        Assert.Equal(4 + 12 + 3, character.GetPersuade());
    }
}

public class CharacterRuleTests
{
    /// <summary>
    /// Builds an EDGE trait with one TraitEffects per tuple. The same helper supplies the Flaws
    /// list below.
    /// </summary>
    private static Traits Perk(params (TraitEffect effect, int value, string skill)[] effects) =>
        new("perk", TraitType.EDGE, effects.Select(e => new TraitEffects { Effects = e.effect, Values = e.value, SkillName = e.skill }).ToList());

    [Fact]
    public void ClockworkHasFlatLifeAndStructurePoints()
    {
        // With the species named Clockwork, LP becomes a flat 5 + 10 = 15 and SP a flat 30 + 5 =
        // 35, while MP keeps its usual formula.
        var character = new Character(CharacterTests.MakeSpecies("Clockwork"), CharacterTests.MakeBackground());
        Assert.Equal(5 + 10, character.GetLP());
        Assert.Equal(30 + 5, character.GetSP());
        Assert.Equal(12 * 2 + 3, character.GetMP());
    }

    [Fact]
    public void TraitEffectsOfCharacterAndSpeciesPerksAddToTheFigures()
    {
        var species = CharacterTests.MakeSpecies(perks: new List<Traits> { Perk((TraitEffect.LP, 2, ""), (TraitEffect.STR, 1, "")) });
        var character = new Character(species, CharacterTests.MakeBackground())
        {
            Perks = new List<Traits> { Perk((TraitEffect.LP, 3, ""), (TraitEffect.ATTKRND, 1, ""), (TraitEffect.ATTACK, 2, ""),
                (TraitEffect.DEFENSE, -1, ""), (TraitEffect.INTIMD, 4, ""), (TraitEffect.PERSDE, 5, ""), (TraitEffect.FSR, 1, ""),
                (TraitEffect.MORE_PRIM, 1, ""), (TraitEffect.MORE_SEC, 2, "")) },
            Flaws = new List<Traits> { Perk((TraitEffect.LP, 100, "")) },
            primaryoffset = 1,
            SecondaryOffset = 3,
        };

        // 44 + 10 + 3 + 2 = 59: the character's perk adds 3 and the species' perk adds 2.
        Assert.Equal((12 + 10) * 2 + 10 + 5, character.GetLP());
        Assert.Equal(3, character.GetAttackRnd());
        Assert.Equal(3, character.GetAttackBonus());
        Assert.Equal(3, character.GetDefBonus());
        Assert.Equal(8 + 10 + 3 + 4, character.GetIntimidate());
        Assert.Equal(4 + 12 + 3 + 5, character.GetPersuade());
        Assert.Equal(10 + 3 + 1, character.GetFSR(10));
        // An argument of 0 gives the same 14 as an argument of 10.
        Assert.Equal(10 + 3 + 1, character.GetFSR(0));
        // STR 4 plus the species' +1 is 5: die value 10, die name d10; INT_INS takes the higher of INT and INS.
        Assert.Equal(10, character.GetAttValue(Skills.AttType.STR));
        Assert.Equal("d10", character.GetDICE(Skills.AttType.STR));
        Assert.Equal(12, character.GetAttValue(Skills.AttType.INT_INS));
        Assert.Equal("d12", character.GetDICE(Skills.AttType.INT_INS));
        Assert.Equal(0, character.GetAttValue(Skills.AttType.NONE));
        Assert.Equal("", character.GetDICE(Skills.AttType.NONE));
        character.STRoffset = 9;
        // STR is now 4 + 1 + 9 = 14, and the test expects the die name "d15".
        Assert.Equal("d15", character.GetDICE(Skills.AttType.STR));
        // The background's own counts cancel against the offsets.
        Assert.Equal(6 + 1 + 1, character.GetPrimSkillCnt());
        Assert.Equal(12 + 2 + 3, character.GetSpecSkillCnt());
    }

    [Fact]
    public void SkillPercentagesTakeAttributeSpeciesBonusAndSkillEffects()
    {
        var character = new Character(CharacterTests.MakeSpecies(), CharacterTests.MakeBackground())
        {
            Perks = new List<Traits> { Perk((TraitEffect.SKILL, 5, "Stealth"), (TraitEffect.ALLSKILLS, 2, ""), (TraitEffect.SKILLAGI, 3, "")) },
        };
        var stealth = new Skills("Stealth", Skills.SkillType.Primary, Skills.AttType.AGI);
        var lore = new Skills("Lore", Skills.SkillType.Secondary, Skills.AttType.INT);
        character.AddSkill(stealth);
        character.AddSkill(lore);
        // AddSkill is expected to keep the skills in the order they were added.
        Assert.Equal(new[] { stealth, lore }, character.Skills);

        character.UpdateSkillPerc();
        // AGI 3 -> 6, INT 2 -> 4, species bonus 10.
        Assert.Equal(20 + 6 + 10 + 5 + 2 + 3, stealth.Percentage);
        Assert.Equal(35 + 4 + 10 + 2, lore.Percentage);

        character.Perks.Add(Perk((TraitEffect.ALLSKILLLIMIT, 40, "")));
        character.UpdateSkillPerc();
        // The 40 limit cuts Stealth down from 46. The limit shows only after UpdateSkillPerc runs
        // again.
        Assert.Equal(40, stealth.Percentage);
    }

    [Fact]
    public void NullBackgroundIsTheWarriorAndBackNameSwitchesTheName()
    {
        // A null background yields the Warrior background, with LPValue 15.
        var character = new Character(CharacterTests.MakeSpecies(), null);
        Assert.Equal("Warrior", character.Background.BackgroundName);
        Assert.Equal(15, character.Background.LPValue);
        // BackName(1) returns "Soldier" and also changes BackgroundName to it.
        Assert.Equal("Soldier", character.Background.BackName(1));
        Assert.Equal("Soldier", character.Background.BackgroundName);
    }

    [Fact]
    public void RandomAgeHeightAndWeightStayInTheSpeciesRanges()
    {
        var character = new Character(CharacterTests.MakeSpecies(), null);
        // The rolls are random, so they are repeated 20 times to test the range bounds.
        for (int i = 0; i < 20; i++)
        {
            Assert.InRange(character.GetAgeRandom(), 18, 80);
            Assert.InRange(character.GetHeightRandom(), 5.0f, 6.5f);
            Assert.InRange(character.GetWeightRandom(), 110f, 250f);
        }
    }
}
