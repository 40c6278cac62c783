/*
 * Builds a fully populated character, fills the PDF sheet with Gloabal.CreateAndFillPdf and reads
 * the form fields back with iTextSharp to check each written figure. FullCharacter calls AddSkill,
 * UpdateSkillPerc and the Get methods before returning, so derived values such as LP, SP,
 * Intimidate and financial stability exist when the sheet is filled. CreateAndFillPdf reports an
 * error by returning true, so a successful fill is asserted false and an unwritable path is
 * asserted true. AllXObjects walks nested form resources to prove the portrait is drawn as an
 * image.
 */
using System.Drawing;
using SelneRo;
using Sharp = iTextSharp.text.pdf;

namespace SelneRo.Tests;

public class SheetTests
{
    /// <summary>
    /// Makes an EDGE trait. Any effTypes are appended to it and appear on the sheet after its name,
    /// for example Elemental becomes "Elemental Fire,".
    /// </summary>
    private static Traits Trait(string name, params string[] effTypes)
    {
        var trait = new Traits(name, TraitType.EDGE);
        trait.EffTypes.AddRange(effTypes);
        return trait;
    }

    /// <summary>
    /// Number is the dice count. The assertions show how DiceIndex maps: Roll(1, 2) prints as 1d8
    /// and Roll(2, 1) as 2d6.
    /// </summary>
    private static Damage Roll(int number, int dice) => new() { Number = number, DiceIndex = dice };

    private static Character FullCharacter()
    {
        // Must run first, because the background, equipment and head and torso armor below come
        // from the lists it fills.
        Gloabal.InitGlobal();
        var species = new Species("Dwarf", null, 5, 4, 3, 5, 2, 1, 6, 2, 10, 40, 300, 120, 200, 4.0f, 4.8f,
            new List<Traits> { Trait("Darkvision"), Trait("Sturdy") }, new List<Traits> { Trait("Slow") }, "Dwarves");
        // Index 19 must be the background the sheet later shows as Illusionist. Its BMagics also
        // fill the first spell lines.
        var illusionist = Gloabal.AllBackgrounds[19];
        var character = new Character(species, illusionist)
        {
            CHarName = "Thalryn", PlayerName = "Pat", Skin = "Grey", Hair = "Red", Eye = "Green",
            Religion = "Old Gods", Alighn = "Good", Persona = "Gruff", Age = 120, Height = 4.25f, Weight = 150,
            MagicElement = "Fire",
            Perks = new List<Traits> { Trait("Tough"), Trait("Quick"), Trait("Elemental", "Fire"), Trait("Keen") },
            BPerks = new List<Traits> { Trait("Trickster", "Cards") },
            Flaws = new List<Traits> { Trait("Greedy") },
            BMagics = illusionist.BMagics,
            Magics = new List<magic> { new("Fireball", 3, magic.MAGIC_TYPES.UPGRADEABLE, magic.SUB_TYPES.INSTANT, magic.ELEMENT.FIRE, "Burns", "2d6", "Loud") },
            Equipment = Gloabal.Equipment.Take(10).ToList(),
            helmet = Gloabal.Head[1], Torso = Gloabal.Torso[2],
            Arms = new Armor("Bracers", Armor.LOCATION.ARMSLEGS, 1, Armor.Categories.MODERN, Armor.PROTECTION.MEDIUM, 4, 1, 2, 3, 4, "", ""),
            charImage = new Bitmap(40, 60),
            weapons = new List<Weapons>
            {
                new Melee { Name = "Axe", Description = "Heavy", Bonus = 2, Critical = 19, damage = new List<Damage> { Roll(1, 2) }, Type = new List<DAMAGETYPE> { DAMAGETYPE.SLASH } },
                new Ranged { Name = "Rifle", Range = 300, CompatibleAmmo = { new("Ball", 0, "") { Bonus = 1, damage = new List<Damage> { Roll(2, 1) } }, new("Tracer", 0, "") } },
                new Thrown { Name = "Dagger", Description = "Light", Range = 30, Bonus = 1, Critical = 20, damage = new List<Damage> { Roll(1, 0) }, Type = new List<DAMAGETYPE> { DAMAGETYPE.PIERCE } },
                new Explosive { Name = "Grenade", Description = "Frag", ThrowRange = 25, Bonus = 0, Critical = 18, EKRDamage = Roll(3, 1), ECRDamage = Roll(1, 1), EType = Explosive.ExplosiveType.FRAG },
                new Explosive { Name = "Flash", Description = "Blinds", ThrowRange = 20, ECRDamage = Roll(1, 1), EType = Explosive.ExplosiveType.FLASHBANG },
            },
        };
        character.AddSkill(new Skills("Stealth", Skills.SkillType.Primary, Skills.AttType.AGI));
        character.AddSkill(new Skills("Hide", Skills.SkillType.Secondary, Skills.AttType.AGI));
        character.AddSkill(new Skills("Sneak", Skills.SkillType.Secondary, Skills.AttType.AGI));
        character.AddSkill(new Skills("Observation", Skills.SkillType.Primary, Skills.AttType.INS));
        character.AddSkill(new Skills("Search", Skills.SkillType.Secondary, Skills.AttType.INS));
        // Percentages are computed after all skills are added, so the sheet's % fields match
        // Skills[n].Percentage.
        character.UpdateSkillPerc();
        character.GetLP(); character.GetSP(); character.GetMP(); character.GetAttackRnd(); character.GetAttackBonus();
        // GetFSR(4) uses the 4 that the financial stability assertion adds to Background.Finacial.
        character.GetDefBonus(); character.GetIntimidate(); character.GetPersuade(); character.GetFSR(4);
        return character;
    }

    [Fact]
    public void SheetHoldsEveryFigureOfTheCharacter()
    {
        var character = FullCharacter();
        // A fixed file in the temp folder, overwritten by each run.
        string path = Path.Combine(Path.GetTempPath(), "sheet-test.pdf");

        Assert.False(Gloabal.CreateAndFillPdf(character, path));

        var reader = new Sharp.PdfReader(path);
        var fields = reader.AcroFields;
        string F(string name) => fields.GetField(name);
        Assert.Equal("Thalryn", F("Name"));
        // The expected height is formatted the same way as the sheet writes it, so both round 4.25
        // identically.
        Assert.Equal(4.25f.ToString("0.0") + "ft", F("Height"));
        Assert.Equal("Dwarf", F("Species"));
        Assert.Equal("d10", F("FOR"));
        Assert.Equal("Illusionist", F("Background"));
        Assert.Equal(character.LP.ToString(), F("Life Points"));
        Assert.Equal(character.SP.ToString(), F("Torso"));
        // The Head field holds the third item of the spLookup entry for the character's SP.
        Assert.Equal(character.spLookup[character.SP].Item3.ToString(), F("Head"));
        Assert.Equal("+" + (4 + character.Background.Finacial), F("Financial Stability"));
        // Head, torso and arm armor names are joined with " /".
        Assert.Equal("Ancient Head 1 /Modern Torso 1 /Bracers", F("Armor Type"));
        Assert.Equal("MM", F("Arms/Legs Rating"));
        Assert.Equal(character.Intimidate.ToString(), F("Base Intimidate"));
        Assert.Equal("Fire", F("Element"));

        // Perks are written two per line, separated by " | ". Four character perks fill Perk 1 and
        // 2, the background perk starts Perk 3, and Perk 4 stays empty.
        Assert.Equal("Tough | Quick", F("Perk 1"));
        Assert.Equal("Elemental Fire, | Keen", F("Perk 2"));
        // Background perks follow on the next free line.
        Assert.Equal("Trickster Cards,", F("Perk 3"));
        Assert.Equal("", F("Perk 4"));
        Assert.Equal("Greedy", F("Flaw 1"));
        Assert.Equal("Darkvision | Sturdy", F("Species Perk 1"));
        Assert.Equal("Slow", F("Species Flaw 1"));

        // A primary skill goes in "Skill n" with its percentage in "% na". Its secondaries go in
        // "Specialization n-m", so Sneak, the second secondary under Stealth, pairs with "% 1c".
        Assert.Equal("Stealth", F("Skill 1"));
        Assert.Equal(character.Skills[0].Percentage.ToString(), F("% 1a"));
        Assert.Equal("Sneak", F("Specialization 1-2"));
        Assert.Equal(character.Skills[2].Percentage.ToString(), F("% 1c"));
        Assert.Equal("Search", F("Specialization 2-1"));

        Assert.Equal("Comedy Magic -PG 1", F("Spell Name 1"));
        Assert.Equal("Fireball -PG 3", F("Spell Name 5"));
        Assert.Equal("30", F("Spell Cost 5"));

        // Melee weapons show "Melee" as range. The rifle takes its damage and name from its first
        // ammunition, Ball.
        Assert.Equal("Melee", F("Range 1"));
        Assert.Equal("1d8", F("Damage 1"));
        Assert.Equal("300", F("Range 2"));
        Assert.Equal("Ball", F("Ammunition 2"));
        Assert.Equal("2d6", F("Damage 2"));
        Assert.Equal("30", F("Range 3"));
        Assert.Equal("PIERCE", F("Damage Type 3"));
        Assert.Equal("25", F("Range 4"));
        // An explosive shows both damage rolls joined with "/ ". The flashbang has only the second
        // roll, so it shows just 1d6.
        Assert.Equal("3d6/ 1d6", F("Damage 4"));
        Assert.Equal("1d6", F("Damage 5"));

        // The first nine items fill Gear 1 to 8 and then Gear 10. Gear 9 is left empty.
        Assert.Equal("Gear 8", F("Gear 8"));
        Assert.Equal("Gear 9", F("Gear 10"));
        Assert.True(string.IsNullOrEmpty(F("Gear 9")));

        // The portrait is an image drawn in the button's normal appearance.
        var widget = fields.GetFieldItem("Player Image").GetWidget(0);
        // The button's normal appearance (AP, then N) is a form XObject. The portrait must be
        // found somewhere inside it as an Image subtype.
        var appearance = (Sharp.PdfDictionary)Sharp.PdfReader.GetPdfObject(widget.GetAsDict(Sharp.PdfName.Ap).Get(Sharp.PdfName.N));
        Assert.Contains(AllXObjects(appearance), x => Sharp.PdfName.Image.Equals(x.Get(Sharp.PdfName.Subtype)));
        reader.Close();
    }

    /// <summary>
    /// Yields every XObject in the form's resources, depth first, along with the XObjects nested
    /// inside each one. A form without Resources or XObject yields nothing.
    /// </summary>
    private static IEnumerable<Sharp.PdfDictionary> AllXObjects(Sharp.PdfDictionary form)
    {
        var xobjects = form.GetAsDict(Sharp.PdfName.Resources)?.GetAsDict(Sharp.PdfName.Xobject);
        if (xobjects == null)
            yield break;
        foreach (var key in xobjects.Keys)
        {
            var x = (Sharp.PdfDictionary)Sharp.PdfReader.GetPdfObject(xobjects.Get(key));
            yield return x;
            foreach (var inner in AllXObjects(x))
                yield return inner;
        }
    }

    [Fact]
    public void UnwritablePathReportsAnError()
    {
        // The folder does not exist, so writing fails and the method returns true to signal the
        // error.
        Assert.True(Gloabal.CreateAndFillPdf(FullCharacter(), "/nonexistent-folder/sheet.pdf"));
    }
}
