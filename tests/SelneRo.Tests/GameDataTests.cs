/*
 * Checks the shared catalogues that Gloabal.InitGlobal fills: the armour lists, backgrounds,
 * starting gear, the ammo that ranged weapons link to, the items each background picks, and the
 * name generator. Many assertions use Assert.Same, so the lists must hold the catalogue objects
 * themselves.
 */
using SelneRo;
using static SelneRo.Gloabal;

namespace SelneRo.Tests;

public class GameDataTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so InitGlobal runs before every test.
    /// </summary>
    public GameDataTests() => InitGlobal();

    [Fact]
    public void InitGlobalLoadsArmourBackgroundsGearAndAmmo()
    {
        foreach (var list in new[] { Head, Torso, ArmLeg })
        {
            // Each armour list holds a "NONE" entry followed by exactly one entry each for
            // ANCIENT, MODERN and FUTURE, in that order.
            Assert.Equal("NONE", list[0].Name);
            Assert.Equal(new[] { Armor.Categories.ANCIENT, Armor.Categories.MODERN, Armor.Categories.FUTURE }, list.Skip(1).Select(armor => armor.Cat));
        }
        Assert.Equal(22, AllBackgrounds.Length);
        Assert.Equal(15, BasicAdventurer.Count);
        // The gear kit holds the same object as Equipment[43], not an equal one.
        Assert.Same(Equipment[43], BasicAdventurer[0]);
        Assert.Same(PrimativeAmmo[(int)AmmoName.APDS], PrimativeRanged[(int)RangedName.Pyrrhic308Sniper].CompatibleAmmo[0]);
        Assert.Same(ModernAmmo[12], ModernRanged[1].CompatibleAmmo[0]);
        Assert.Same(FutureAmmo[20], FutureRanged[11].CompatibleAmmo[0]);
        // No ranged weapon in any of the three eras is left without compatible ammo.
        Assert.All(PrimativeRanged.Concat(ModernRanged).Concat(FutureRanged), weapon => Assert.NotEmpty(weapon.CompatibleAmmo));
    }

    [Fact]
    public void BackgroundsTakeTheCatalogueEntriesTheirInitMethodsPick()
    {
        var warrior = AllBackgrounds[0];
        Assert.Equal("Warrior", warrior.BackgroundName);
        Assert.Equal(new[] { PerksNames[3][37], PerksNames[3][3] }, warrior.BPerks);
        Assert.Same(PerksNames[2][16], warrior.Perks[3]);
        // Warrior has no initial skills (null), while rogue has five.
        Assert.Null(warrior.ISkills);

        var rogue = AllBackgrounds[1];
        Assert.Equal(new[] { PrimarySkills[10], SecondarySkills[10][0], PrimarySkills[17], SecondarySkills[17][2], SecondarySkills[17][3] },
            rogue.ISkills);
        Assert.Equal("OBSERVATION", rogue.ISkills[0].Name);
        Assert.Equal(Skills.SkillType.Secondary, rogue.ISkills[1].skillType);

        var bard = AllBackgrounds[11];
        // The bard picks one secondary skill from THE_ARTS.
        Assert.Equal(1, bard.Picksecondary.HowMany);
        Assert.Equal((int)SKILLPRIMARY.THE_ARTS, bard.Picksecondary.PrimaryIndex);

        var illusionist = AllBackgrounds[19];
        Assert.Equal("Illusionist", illusionist.BackgroundName);
        // Illusionist has null BPerks but four starting magics.
        Assert.Null(illusionist.BPerks);
        Assert.Equal(new[] { "Comedy Magic", "Close-Up Magic", "Animal Magician", "Shock Magic" }, illusionist.BMagics.Select(m => m.Name));
        Assert.Same(PerksNames[6][0], illusionist.Perks[4]);
        Assert.Same(SecondarySkills[23][7], illusionist.ISkills[^1]);
    }

    [Fact]
    public void GeneratedNameIsAPrefixJoinedToASuffix()
    {
        string[] prefixes = { "Al", "El", "Ara", "Gal", "Thal", "Dra", "Zar", "Eld", "Mal", "Cor", "Xan", "Lor", "Mith", "Aer", "Fen", "Zir", "Ver", "Nor", "Sil", "Eil" };
        string[] suffixes = { "ion", "or", "en", "ia", "ius", "ath", "us", "ar", "as", "is", "thor", "ryn", "ix", "eus", "aril", "iara", "drin", "ir" };
        for (int i = 0; i < 50; i++)
        {
            string name = NameGenerator.GenerateFantasyName();
            // A name passes when some prefix starts it and the rest of the name is exactly one
            // suffix.
            Assert.Contains(prefixes, p => name.StartsWith(p) && suffixes.Contains(name[p.Length..]));
        }
    }
}
