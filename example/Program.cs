using SelneRo;

// Load the game data, then make a human ranger.
Gloabal.InitGlobal();
var species = new Species("Human", null, 5, 4, 3, 5, 2, 1, 6, 2, 10, 18, 80, 110, 250, 5.0f, 6.5f,
    new List<Traits>(), new List<Traits>(), "Humans are the most common species.");
var character = new Character(species, Gloabal.AllBackgrounds[2]) { CHarName = NameGenerator.GenerateFantasyName() };

Console.WriteLine($"{character.CHarName}, {character.SpeciesName} {character.Background.BackgroundName}");
Console.WriteLine($"LP {character.GetLP()}  SP {character.GetSP()}  MP {character.GetMP()}  FSR {character.GetFSR(5)}");
Console.WriteLine($"Attacks/Rnd {character.GetAttackRnd()}  Attack {character.GetAttackBonus()}  Defense {character.GetDefBonus()}");
Console.WriteLine($"Intimidate {character.GetIntimidate()}  Persuade {character.GetPersuade()}");
