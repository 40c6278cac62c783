/*
 * Builds one character from the catalogues that InitGlobal loads and prints its figures. It sets
 * the character's species, background, perks, skills, weapon and armour, then rolls random age,
 * height and weight. UpdateSkillPerc comes after the perks and skills are assigned, because it
 * works the skill percentages out from them. A true result from CreateAndFillPdf is printed as the
 * failure message.
 */
using SelneRo;

// Load the game data, make a human ranger, print the figures and, given a path, write the character sheet there.
Gloabal.InitGlobal();
// The figures match CharacterTests.MakeSpecies, so the printed values can be checked against the
// sums those tests expect.
var species = new Species("Human", null, 5, 4, 3, 5, 2, 1, 6, 2, 10, 18, 80, 110, 250, 5.0f, 6.5f,
    new List<Traits>(), new List<Traits>(), "Humans are the most common species.");
// The third catalogue entry; its BPerks and ISkills become the character's perks and skills below.
var ranger = Gloabal.AllBackgrounds[2];
var character = new Character(species, ranger)
{
    CHarName = NameGenerator.GenerateFantasyName(), PlayerName = "Example", Skin = "Tan", Hair = "Brown", Eye = "Blue",
    Religion = "None", Alighn = "Good", Persona = "Calm", MagicElement = "None", charImage = Images.storedPics[0],
    Perks = ranger.BPerks, Flaws = new List<Traits>(), Magics = new List<magic>(), Skills = ranger.ISkills,
    weapons = new List<Weapons> { Gloabal.PrimativeRanged[0] }, Equipment = Gloabal.BasicAdventurer,
    helmet = Gloabal.Head[0], Torso = Gloabal.Torso[0], Arms = Gloabal.ArmLeg[0],
};
// The tests check these rolls against this species' ranges of 18–80 for age, 5.0–6.5 for height
// and 110–250 for weight.
character.GetAgeRandom();
character.GetHeightRandom();
character.GetWeightRandom();
// Percentages are stored on the skills, so this call must follow any change to perks or skills.
character.UpdateSkillPerc();

Console.WriteLine($"{character.CHarName}, {character.SpeciesName} {character.Background.BackgroundName}, age {character.Age}");
// The tests expect FSR to be the argument plus trait and background terms, so 5 here is the base
// figure passed in.
Console.WriteLine($"LP {character.GetLP()}  SP {character.GetSP()}  MP {character.GetMP()}  FSR {character.GetFSR(5)}");
Console.WriteLine($"Attacks/Rnd {character.GetAttackRnd()}  Attack {character.GetAttackBonus()}  Defense {character.GetDefBonus()}");
Console.WriteLine($"Intimidate {character.GetIntimidate()}  Persuade {character.GetPersuade()}");
if (args.Length > 0)
    Console.WriteLine(Gloabal.CreateAndFillPdf(character, args[0]) ? "The sheet could not be written." : "Sheet written to " + args[0]);
