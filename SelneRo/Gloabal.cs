/*
 * Keeps the character builder's shared game data in public static fields: armor, perk, skill,
 * gear, weapon and ammo catalogues, per-background perk and skill lists, and the AllBackgrounds
 * array. The static constructor runs once, before the first use of any Gloabal member, and fills
 * most catalogues with entries named by group and number or by enum member. InitBackgrounds must
 * then be called explicitly. It runs each background's Init* method, which picks catalogue entries
 * by fixed group and position, and passes those lists into the Background constructors. Every
 * field is process-wide, so replacing a list changes what every later reader sees.
 */
using System.Collections.Generic;

namespace SelneRo
{
    public static partial class Gloabal //making a class from which all other classes can grab variables and methods
    {
        /// <summary>
        /// Each of the nine era-and-location lists is made by ArmorList and holds one Armor named
        /// after its era and location plus " 1". For example, Torso_Modern_Arm holds "Modern Torso
        /// 1".
        /// </summary>
        public static List<Armor> Head_Ancient_Arm;
        public static List<Armor> Torso_Ancient_Arm;
        public static List<Armor> ArmLeg_Ancient_Arm;
        public static List<Armor> Head_Modern_Arm;
        public static List<Armor> Torso_Modern_Arm;
        public static List<Armor> ArmLeg_Modern_Arm;
        public static List<Armor> Head_Future_Arm;
        public static List<Armor> Torso_Future_Arm;
        public static List<Armor> ArmLeg_Future_Arm;
        /// <summary>
        /// Head, Torso and ArmLeg start as new empty lists in the static constructor, which adds
        /// nothing to them.
        /// </summary>
        public static List<Armor> Head;
        public static List<Armor> Torso;
        public static List<Armor> ArmLeg;
        /// <summary>
        /// The static constructor does not assign Shields, so it stays null until other code sets
        /// it.
        /// </summary>
        public static List<Armor> Shields;
        /// <summary>
        /// Stays null until InitBackgrounds runs.
        /// </summary>
        public static Background[] AllBackgrounds;
        /// <summary>
        /// Each background's lists are filled by its Init* method and then handed to its Background
        /// in AllBackgrounds; they are null before that method runs. A later Init* call assigns a
        /// new list to the field rather than changing the old list. A Background built earlier
        /// therefore does not see the new list unless AllBackgrounds is rebuilt.
        /// </summary>
        public static List<Traits> WarriorInitPerks;
        public static List<Traits> WarriorBaclPerks;
        public static List<Traits> RogueInitPerks;
        public static List<Traits> RogueBaclPerks;
        public static List<Skills> RogueSkills;
        public static List<Traits> RangerInitPerks;
        public static List<Traits> RangerBaclPerks;
        public static List<Skills> RangerSkills;
        public static List<Traits> BerserkInitPerks;
        public static List<Traits> BerserkBaclPerks;
        public static List<Traits> MedicInitPerks;
        public static List<Traits> MedicBaclPerks;
        public static List<Skills> MedicSkills;
        public static List<Traits> DoctorInitPerks;
        public static List<Traits> DoctorBaclPerks;
        public static List<Skills> DoctorSkills;
        public static List<Traits> BotTechInitPerks;
        public static List<Traits> BotTechBaclPerks;
        public static List<Skills> BotTechSkills;
        public static List<Traits> ScientistInitPerks;
        public static List<Traits> ScientistBaclPerks;
        public static List<Skills> ScientistSkills;
        public static List<Traits> MageInitPerks;
        public static List<Traits> MageBaclPerks;
        public static List<Skills> MageSkills;
        /// <summary>
        /// The spell lists go last in the spell-casting Background entries, right after the number
        /// 4.
        /// </summary>
        public static List<magic> MageSpells;
        public static List<Traits> ArtificerInitPerks;
        public static List<Traits> ArtificerBaclPerks;
        public static List<Skills> ArtificerSkills;
        public static List<magic> ArtificerSpells;
        public static List<Traits> WitchInitPerks;
        public static List<Traits> WitchBaclPerks;
        public static List<Skills> WitchSkills;
        public static List<magic> WitchSpells;
        public static List<Traits> BardInitPerks;
        public static List<Traits> BardBaclPerks;
        public static List<Skills> BardSkills;
        public static List<magic> BardSpells;
        public static List<Traits> SHamanInitPerks;
        public static List<Traits> SHamanBaclPerks;
        public static List<Skills> SHamanSkills;
        public static List<magic> SHamanSpells;
        public static List<Traits> WitchDoctorInitPerks;
        public static List<Traits> WitchDoctorBaclPerks;
        public static List<Skills> WitchDoctorSkills;
        public static List<magic> WitchDoctorSpells;
        public static List<Traits> DruidInitPerks;
        public static List<Traits> DruidBaclPerks;
        public static List<Skills> DruidSkills;
        public static List<magic> DruidSpells;
        public static List<Traits> MagicianInitPerks;
        public static List<Traits> MagicianBaclPerks;
        public static List<Skills> MagicianSkills;
        public static List<magic> MagicianSpells;
        public static List<Traits> ElementalistInitPerks;
        public static List<Traits> ElementalistBaclPerks;
        public static List<Skills> ElementalistSkills;
        public static List<magic> ElementalistSpells;
        public static List<Traits> PoliceInitPerks;
        public static List<Traits> PoliceBaclPerks;
        public static List<Skills> PoliceSkills;
        public static List<Traits> SurvivalistInitPerks;
        public static List<Traits> SurvivalistBaclPerks;
        public static List<Skills> SurvivalistSkills;
        /// <summary>
        /// Illusionist has no InitPerks field, so no Init* method here fills that slot for it.
        /// </summary>
        public static List<Traits> IllusionistBaclPerks;
        public static List<Skills> IllusionistSkills;
        public static List<magic> IllusionistSpells;
        public static List<Traits> JourneymanInitPerks;
        public static List<Skills> JourneymanSkills;
        public static List<Traits> CelebrityInitPerks;
        public static List<Skills> CelebritySkills;
        /// <summary>
        /// The static constructor leaves AuthorizedPC unassigned, so it is null until other code
        /// sets it.
        /// </summary>
        public static string[] AuthorizedPC;
        public static int DevIndex;
        /// <summary>
        /// Holds one entry, the machine name from Environment.MachineName. It is read once during
        /// static construction, so a rename while the program runs is not picked up.
        /// </summary>
        public static string[] ComputerNames;
        /// <summary>
        /// Not set by the static constructor, so it reads 0 unless other code assigns it.
        /// </summary>
        public static float version;
        /// <summary>
        /// The lowercase dice is not set by the static constructor, while the uppercase DICE is
        /// filled there with ten strings. The names differ only in case, so they are two separate
        /// fields.
        /// </summary>
        public static string[] dice;
        public static string[] DICE;
        /// <summary>
        /// MagicElement and PG_MP_COST are not set by the static constructor and start null.
        /// </summary>
        public static string[] MagicElement;
        public static int[] PG_MP_COST;
        /// <summary>
        /// These counters and indices are not set by the static constructor and start at zero.
        /// </summary>
        public static int totalSecSelected;
        public static int MaxAttribute;
        public static int attributeIndex;
        public static int backgroundIndex;
        public static int speciesIndex;
        public static int MaxSkills;
        /// <summary>
        /// Religions, MoralSubType, Faction, Persona and Flaws are not set by the static
        /// constructor and start null.
        /// </summary>
        public static string[] Religions;
        public static string[] MoralSubType;
        public static string[] Faction;
        public static string[] Persona;
        public static Traits[] Flaws;
        /// <summary>
        /// Readonly, so these can only be assigned in a field initializer or the static constructor
        /// of this class.
        /// </summary>
        private static readonly List<Traits> HumanFlaws;
        private static readonly List<Traits> AvianFlaws;
        private static readonly List<Traits> AndroidFlaws;
        private static readonly List<Traits> ClockWorkFlaws;
        private static readonly List<Traits> DraconianFlaws;
        private static readonly List<Traits> DwarfFlaws;
        private static readonly List<Traits> HighElfFlaws;
        private static readonly List<Traits> FungoidFlaws;
        private static readonly List<Traits> GargoyleFlaws;
        private static readonly List<Traits> GhixaxFlaws;
        private static readonly List<Traits> HalfElfFlaws;
        private static readonly List<Traits> HalfOrcFlaws;
        private static readonly List<Traits> ProwlerFlaws;
        private static readonly List<Traits> ReichFlaws;
        private static readonly List<Traits> RazorbackFlaws;
        private static readonly List<Traits> ShellbackFlaws;
        private static readonly List<Traits> SimianFlaws;
        private static readonly List<Traits> WoodElfFlaws;
        /// <summary>
        /// These five gear kits are not set by the static constructor and start null; only
        /// Equipment below is filled there.
        /// </summary>
        public static List<Gear> OffGridSurvival;
        public static List<Gear> UrbanSurvival;
        public static List<Gear> MedicBag;
        public static List<Gear> ComputerGuy;
        public static List<Gear> BasicAdventurer;
        /// <summary>
        /// Holds 53 Gear entries named "Gear 1" through "Gear 53", so the entry at index i is named
        /// with i + 1.
        /// </summary>
        public static List<Gear> Equipment;
        public static string[] GearSets;
        /// <summary>
        /// Filled with 10, 5, 5 and 3 names respectively, running from "Perk 1" to "Perk 10"
        /// through to "Species Flaw 1" to "Species Flaw 3".
        /// </summary>
        public static string[] pdfperks;
        public static string[] pdfflaws;
        public static string[] pdfspecperks;
        public static string[] pdfspecflaws;
        /// <summary>
        /// Perk catalogue grouped by a first index, then by position within the group. The Init*
        /// methods below pick perks by these two numbers, so reordering or removing entries in any
        /// group silently changes which perks each background gets.
        /// </summary>
        public static List<Traits>[] PerksNames;
        /// <summary>
        /// Readonly like the flaw lists above: assigned once, never replaced later.
        /// </summary>
        private static readonly List<Traits> HumanPerks;
        private static readonly List<Traits> AvianPerks;
        private static readonly List<Traits> AndroidPerks;
        private static readonly List<Traits> ClockWorkPerks;
        private static readonly List<Traits> DraconianPerks;
        private static readonly List<Traits> DwarfPerks;
        private static readonly List<Traits> HighElfPerks;
        private static readonly List<Traits> FungoidPerks;
        private static readonly List<Traits> GargoylePerks;
        private static readonly List<Traits> GhixaxPerks;
        private static readonly List<Traits> HalfElfPerks;
        private static readonly List<Traits> HalfOrcPerks;
        private static readonly List<Traits> ProwlerPerks;
        private static readonly List<Traits> ReichPerks;
        private static readonly List<Traits> RazorbackPerks;
        private static readonly List<Traits> ShellbackPerks;
        private static readonly List<Traits> SimianPerks;
        private static readonly List<Traits> WoodElfPerks;
        /// <summary>
        /// Each Init* skills list pairs PrimarySkills[i] with entries from SecondarySkills[i], so
        /// both collections must keep the same first index for the same skill.
        /// </summary>
        public static List<Skills> PrimarySkills;
        /// <summary>
        /// Twenty-four lists, one per SKILLPRIMARY member, sized by secondaryCounts in the static
        /// constructor. Fourteen of them are empty, so only the ten primaries with a nonzero count
        /// can be followed by a secondary in an Init* list.
        /// </summary>
        public static List<Skills>[] SecondarySkills;
        /// <summary>
        /// None of the spell catalogues from BasicSpells to Super, nor Magics, is set by the static
        /// constructor.
        /// </summary>
        public static List<magic> BasicSpells;
        public static List<magic> NonElement;
        public static List<magic> Fire;
        public static List<magic> Darkness;
        public static List<magic> Light;
        public static List<magic> Wind;
        public static List<magic> Water;
        public static List<magic> Earth;
        public static List<magic> Super;
        public static List<magic>[] Magics;
        /// <summary>
        /// Not set by the static constructor, unlike PrimativeAmmo and PrimativeRanged.
        /// </summary>
        public static List<Thrown> PrimativeThrown;
        /// <summary>
        /// Fifteen rounds, one per AmmoName member in enum order.
        /// </summary>
        public static List<Ammo> PrimativeAmmo;
        /// <summary>
        /// Eleven weapons, one per RangedName member in enum order.
        /// </summary>
        public static List<Ranged> PrimativeRanged;
        /// <summary>
        /// AncientModernMelee and FutureMelee are not set by the static constructor.
        /// </summary>
        public static List<Melee> AncientModernMelee;
        public static List<Melee> FutureMelee;
        /// <summary>
        /// 28 entries named "Modern Ranged 1" to "Modern Ranged 28".
        /// </summary>
        public static List<Ranged> ModernRanged;
        /// <summary>
        /// 13 entries, "Future Ranged 1" to "Future Ranged 13".
        /// </summary>
        public static List<Ranged> FutureRanged;
        /// <summary>
        /// Grenades, Specialty and Explosives are not set by the static constructor.
        /// </summary>
        public static List<Thrown> Grenades;
        public static List<Ammo> Specialty;
        /// <summary>
        /// 33 entries starting at "Modern Ammo 1"; FutureAmmo below has 22.
        /// </summary>
        public static List<Ammo> ModernAmmo;
        public static List<Ammo> FutureAmmo;
        public static List<Ammo> Explosives;
        /// <summary>
        /// WeaponMods and NaturalWeapons are not set by the static constructor.
        /// </summary>
        public static List<WeaponMod> WeaponMods;
        public static List<Melee> NaturalWeapons;

        /// <summary>
        /// Fills the catalogues that the Init* methods index. Entries the code names (skill
        /// families, ranged weapons, ammo) carry that name; the rest a plain name by group and
        /// number.
        /// </summary>
        static Gloabal()
        {
            // An exception thrown anywhere in this constructor, such as one from GetDICEValue or
            // an out-of-range index, surfaces as a TypeInitializationException on the first use of
            // Gloabal. The type then stays unusable for the rest of the process.
            Head = new List<Armor>();
            Torso = new List<Armor>();
            ArmLeg = new List<Armor>();
            // Each call makes a fresh single-entry list and does not touch Head, Torso or ArmLeg.
            Head_Ancient_Arm = ArmorList("Ancient Head", Armor.LOCATION.HELMET, Armor.Categories.ANCIENT);
            Torso_Ancient_Arm = ArmorList("Ancient Torso", Armor.LOCATION.TORSO, Armor.Categories.ANCIENT);
            ArmLeg_Ancient_Arm = ArmorList("Ancient Arms/Legs", Armor.LOCATION.ARMSLEGS, Armor.Categories.ANCIENT);
            Head_Modern_Arm = ArmorList("Modern Head", Armor.LOCATION.HELMET, Armor.Categories.MODERN);
            Torso_Modern_Arm = ArmorList("Modern Torso", Armor.LOCATION.TORSO, Armor.Categories.MODERN);
            ArmLeg_Modern_Arm = ArmorList("Modern Arms/Legs", Armor.LOCATION.ARMSLEGS, Armor.Categories.MODERN);
            Head_Future_Arm = ArmorList("Future Head", Armor.LOCATION.HELMET, Armor.Categories.FUTURE);
            Torso_Future_Arm = ArmorList("Future Torso", Armor.LOCATION.TORSO, Armor.Categories.FUTURE);
            ArmLeg_Future_Arm = ArmorList("Future Arms/Legs", Armor.LOCATION.ARMSLEGS, Armor.Categories.FUTURE);

            // One count per PERKTYPE member in declaration order. Group 0 is ATTRIBUTE with 13
            // perks, group 3 is COMBAT with 54, group 6 is STRESS with 1, and group 7, WEAPON,
            // gets an empty list. Lowering a count below an index an Init* method reads makes that
            // method throw ArgumentOutOfRangeException. Cutting group 3 to 50, for instance,
            // breaks InitWarrior, which reads PerksNames[3][50].
            int[] perkCounts = { 13, 4, 23, 54, 23, 12, 1, 0 };
            // The second lambda parameter is the group's position, cast to PERKTYPE for the name
            // prefix. Tracing group 3 with count 54 gives "COMBAT 1" to "COMBAT 54", so
            // PerksNames[3][37] is the perk named "COMBAT 38". A ninth count would have no
            // PERKTYPE member, and the cast value's ToString would then give just the number,
            // producing names like "8 1".
            PerksNames = perkCounts.Select((count, group) => Numbered(((PERKTYPE)group).ToString(), count)
                .Select(name => new Traits(name, TraitType.EDGE)).ToList()).ToArray();

            // Enum.GetNames returns names ordered by value, so PrimarySkills[i] is the skill for
            // SKILLPRIMARY value i. For example, PrimarySkills[10] is "OBSERVATION" and
            // PrimarySkills[17] is "STEALTH".
            PrimarySkills = Enum.GetNames<SKILLPRIMARY>().Select(name => new Skills(name, Skills.SkillType.Primary, Skills.AttType.NONE)).ToList();
            // One count per SKILLPRIMARY position, 24 in all; position 18 (STREET) gets 5 and
            // position 23 (THE_ARTS) gets 8. The array must stay the same length as the enum. A
            // longer array makes PrimarySkills[primary] throw, and a shorter one leaves the last
            // primaries without a SecondarySkills slot.
            int[] secondaryCounts = { 0, 2, 0, 0, 0, 0, 3, 0, 2, 1, 4, 0, 0, 0, 0, 0, 0, 4, 5, 0, 0, 2, 4, 8 };
            // Each secondary is named after its primary plus a number from 1, so
            // SecondarySkills[17][2] is "STEALTH 3" and SecondarySkills[10][0] is "OBSERVATION 1".
            // This line reads PrimarySkills, so it has to stay after the line that builds it.
            SecondarySkills = secondaryCounts.Select((count, primary) => Numbered(PrimarySkills[primary].Name, count)
                .Select(name => new Skills(name, Skills.SkillType.Secondary, Skills.AttType.NONE)).ToList()).ToArray();

            Equipment = Numbered("Gear", 53).Select(name => new Gear(name)).ToList();

            // Built from RangedName in value order, so a member's value is its position.
            // (int)RangedName.HunterSMG is 2, and PrimativeRanged[2].Name is "HunterSMG".
            // Reordering or inserting enum members shifts every later weapon's position with it.
            PrimativeRanged = Enum.GetNames<RangedName>().Select(name => new Ranged { Name = name }).ToList();
            // Same pattern for ammo: AmmoName.None has value 0, so PrimativeAmmo[0] is the round
            // named "None" and Subsonic sits at index 1.
            PrimativeAmmo = Enum.GetNames<AmmoName>().Select(AmmoNamed).ToList();
            // Modern and future weapons and ammo carry only numbered names; unlike the primitive
            // lists, no enum addresses their positions.
            ModernRanged = Numbered("Modern Ranged", 28).Select(name => new Ranged { Name = name }).ToList();
            // ModernAmmo and FutureAmmo also go through AmmoNamed, so every round in all three
            // ammo lists starts with an empty damage list.
            ModernAmmo = Numbered("Modern Ammo", 33).Select(AmmoNamed).ToList();
            FutureRanged = Numbered("Future Ranged", 13).Select(name => new Ranged { Name = name }).ToList();
            FutureAmmo = Numbered("Future Ammo", 22).Select(AmmoNamed).ToList();

            // The character sheet's perk, flaw, species perk and species flaw fields.
            pdfperks = Numbered("Perk", 10).ToArray();
            pdfflaws = Numbered("Flaw", 5).ToArray();
            pdfspecperks = Numbered("Species Perk", 5).ToArray();
            pdfspecflaws = Numbered("Species Flaw", 3).ToArray();

            // ToArray runs the query at once, so GetDICEValue is called for each index 0 through 9
            // during static construction rather than when DICE is first read.
            DICE = Enumerable.Range(0, 10).Select(index => "d" + GetDICEValue(index)).ToArray();
            // The machine this runs on, which FtpUtility.MoveFile names its backups after.
            ComputerNames = new[] { Environment.MachineName };
            DevIndex = 0;
        }

        /// <summary>
        /// Numbers start at 1, so the item at list index i is named with i + 1. A count of 0 yields
        /// an empty sequence, and a negative count makes Enumerable.Range throw. The result is
        /// lazy, and every caller here turns it into a list or array right away.
        /// </summary>
        private static IEnumerable<string> Numbered(string group, int count) =>
            Enumerable.Range(1, count).Select(number => group + " " + number);

        /// <summary>
        /// Every armor made here gets the same settings apart from its name, location and category:
        /// LIGHT protection, zero for each numeric argument and empty strings for both text
        /// arguments.
        /// </summary>
        private static List<Armor> ArmorList(string name, Armor.LOCATION location, Armor.Categories category) =>
            new List<Armor> { new Armor(name + " 1", location, 0, category, Armor.PROTECTION.LIGHT, 0, 0, 0, 0, 0, "", "") };

        /// <summary>
        /// The object initializer runs after the constructor, so damage ends up as an empty list
        /// whatever the constructor itself did with it.
        /// </summary>
        private static Ammo AmmoNamed(string name) => new Ammo(name, 0, "") { damage = new List<Damage>() };

        /// <summary>
        /// Builds every playable background. PerksNames, PrimarySkills and SecondarySkills must
        /// already be filled before this is called. The Init* methods index into them at fixed
        /// positions, so an empty or shorter catalogue throws instead of returning fewer choices.
        /// </summary>
        public static void InitBackgrounds()
        {
            // These calls must all run before AllBackgrounds is built below. Each constructor
            // argument reads the field's value at that moment, so a list whose Init* call came
            // later would be passed as null.
            InitWarrior();
            InitRogue();
            InitRanger();
            InitBerserk();
            InitMedic();
            InitDoctor();
            InitBotTech();
            InitScientist();
            InitMage();
            InitArtificer();
            InitWitch();
            InitBard();
            InitSHaman();
            InitWitchDoctor();
            InitDruid();
            InitMagician();
            InitElementalist();
            InitPolice();
            InitSurvivalist();
            InitIllusionist();
            InitJourneyman();
            InitCelebrity();

            // Each background's place in this array is fixed by the order written here, so
            // inserting or moving an entry changes which background every later index selects. The
            // fifteen numbers and the trailing arguments are positional. A null placeholder stands
            // between the description and the skills list so the skills land in the right
            // parameter. Warrior and Berserker stop before that parameter and get no skills list
            // at all. Illusionist passes null for its starting perks, and Journeyman and Celebrity
            // pass null for the second perk list. Code reading those lists from a Background has
            // to allow for null.
            AllBackgrounds = new[]
            {
                new Background(new List<string>{"Warrior", "Soldier"}, Properties.Resources.Soldier,
                    15, 15, 1, 0, 2, 2, 2, 5, 0, 2, 6, 12, 0,
                    WarriorInitPerks, WarriorBaclPerks,
                    "Warriors and soldiers are entrusted with the responsibility of safeguarding the public, often employing formidable force and decisive action to fulfill their duty. They are traditionally depicted bearing swords or firearms."),
                new Background(new List<string>{"Rogue", "Cat Burglar", "Safe Cracker"}, Properties.Resources.Rogue,
                    5, 5, 1, 0, 1, 1, 4, 5, 0, 2, 4, 9, 0, RogueInitPerks, RogueBaclPerks,
                    "Thieves, assassins, con-artists, and fraudsters embody a more subtle, stealth-driven approach compared to warriors. Where warriors rely on brute strength and formidable force, individuals in these rogue roles utilize cunning and agility to accomplish their objectives, often evading unnecessary violence. Assassins, while a lethal exception, typically confine their bloodshed to their designated targets, as their contracts don't include eliminating others.", null, RogueSkills
                ),
                new Background(new List<string>{"Ranger", "Hunter", "Scout"}, Properties.Resources.Ranger,
                    10, 10, 1, 0, 1, 1, 3, 5, 0, 2, 4, 7, 0, RangerInitPerks, RangerBaclPerks,
                    "Whether it's tracking down individuals, ensuring sustenance for a traveling party, or gathering crucial intel on adversaries, individuals with skills honed in the Ranger/Scout background are the go-to choice for such tasks. Excelling in camouflage, they seamlessly blend into their surroundings, reemerging only to neutralize threats or execute precise attacks. The Hunter, adept in both tracking and camouflage, stays unnoticed in pursuit of their prey, awaiting the perfect moment to strike from afar.", null, RangerSkills),
                new Background(new List<string>{"Berserker", "Barbarian", "Gladiator"}, Properties.Resources.Barbarian, 15, 15, 1, 0, 1, 1, 1, 5, 0, 2, 6, 12, 0, BerserkInitPerks, BerserkBaclPerks, "Individuals with a fervor for combat thrive whether in the structured setting of a ring or the chaotic confines of an alley or backyard. With an uncanny ability to weaponize any object at hand, they exemplify lethal resourcefulness. In the throes of a blood-rage, their ferocity knows no allegiance, making everyone in proximity a potential target."),
                new Background(new List<string>{"Medic", "Healer", "Military Field Medic", "Paramedic"}, Properties.Resources.FieldMedic, 5, 5, 1, 0, 0, 0, 4, 5, 0, 2, 5, 10, 0, MedicInitPerks, MedicBaclPerks,
                    "Throughout your life, the drive to save lives has been your guiding force. As a frontline combat medic, you embody the essence of a lifesaver, acting as the initial shield against medical trauma. Your domain extends from the battlefield to the ambulance, each environment accentuating your life-preserving mission. Whether traversing terrains in a horse-drawn wagon, an armored personnel carrier, an airlift, or an ambulance, your objective remains unwavering: halt the bleeding and safeguard the lives of the injured.", null, MedicSkills
                ),
                new Background(new List<string>{"Medical Doctor"}, Properties.Resources.Doctor,
                    5, 5, 1, 0, 0, 0, 5, 5, 0, 2, 4, 9, 0, DoctorInitPerks, DoctorBaclPerks,
                    "As it sounds, this person is a normal medical doctor, that is, a family practitioner or an ER Doctor. Though they can perform minor surgical procedures, they are more skilled as diagnosticians.", null, DoctorSkills
                ),
                new Background(new List<string>{"Bot Tech"}, Properties.Resources.BotTech, 5, 5, 1, 0, 0, 0, 5, 5, 0, 2, 4, 6, 0, BotTechInitPerks, BotTechBaclPerks, "Do you ever wonder who creates and maintains Bots? These guys do. They aren’t just robot mechanics; they are more like Bot Engineers, almost like a custom car builder for robotics. A Bot Tech can design, build, program, and maintain Bots. They understand electronics and artificial intelligence like a surgeon knows anatomy. ", null, BotTechSkills),
                new Background(new List<string>{"Scientist"}, Properties.Resources.Scientist,
                    5, 5, 1, 0, 0, 0, 4, 5, 0, 2, 4, 9, 0, ScientistInitPerks, ScientistBaclPerks, "A scientist is a person who researches in order to advance knowledge and has expert knowledge in one or more areas of the natural or physical sciences." , null, ScientistSkills, new Background.PickSecondary(2, 15)
                ),
                new Background(new List<string>{"Mage(Physical)"}, Properties.Resources.Mage,
                    5, 5, 1, 10, 0, 0, 4, 5, 0, 2, 5, 11, 2, MageInitPerks, MageBaclPerks, "The Mage is the Master of the Magical Arts, someone who uses or practices Physical magic.", null, MageSkills, null,
                    4, MageSpells
                ),
                new Background(new List<string>{"Arcane Artificer (Physical)"}, Properties.Resources.ArcaneArtificer,
                    10, 10, 1, 5, 1, 1, 5, 5, 0, 2, 5, 11, 2, ArtificerInitPerks, ArtificerBaclPerks, "The Arcane Artificer can cast spells the same as any other Magic user, the difference being they are craftsmen by trade. They enjoy infusing magic into objects, so whether in the heat of battle or in the middle of a mediocre task, they don’t have to utilize their magic nearly as often. If you want a Shotgun that fires Magic Fireballs, these are your guys. You want a Bow that shoots lightning bolts instead of arrows, yep, call your Arcane Artificer.  As a character, they often carry an assortment of weapons, rods, and wands.", null, ArtificerSkills, new Background.PickSecondary(1, 6), 4, ArtificerSpells
                ),
                new Background(new List<string>{"Witch (Physical)"}, Properties.Resources.Witch,
                    5, 5, 1, 5, 1, 1, 4, 5, 0, 2, 4, 10, 2, WitchInitPerks, WitchBaclPerks, "Witches are masters of Ritual Magic, brews, and potions. Although not extremely gifted in combat, a good witch can give the party all the buffs they need to wade through a particularly rough fight.", null, WitchSkills, null, 4, WitchSpells
                ),
                new Background(new List<string>{"Bard (Physical)"}, Properties.Resources.Bard,
                    5, 5, 1, 10, 1, 1, 4, 5, 0, 2, 4, 10, 2, BardInitPerks, BardBaclPerks, "Bards are master entertainers who channel their magic through music, poetry, and storytelling. ", null, BardSkills, new Background.PickSecondary(1, 23), 4, BardSpells
                ),
                new Background(new List<string>{"Shaman (Spiritual)", "Cleric (Spiritual)", "Holy Man (Spiritual)"}, Properties.Resources.cleric,
                    5, 5, 1, 5, 1, 1, 4, 5, 0, 2, 5, 11, 2, SHamanInitPerks, SHamanBaclPerks, "Master of the Spiritual Art, the Shaman is the Party’s connection to the Gods.  Shamans are usually the group's healers in the heat of battle and are often valued outside of combat for their ability to bring in money by assisting those in need of healing.", null, SHamanSkills, null, 4, SHamanSpells
                ),
                new Background(new List<string>{"Witch Doctor (Spiritual)", "Voodoo (Spiritual)"}, Properties.Resources.witchdoctor,
                    5, 5, 1, 5, 1, 1, 4, 5, 0, 2, 5, 11, 2, WitchDoctorInitPerks, WitchDoctorBaclPerks, "In contrast to the Shaman, the Witch Doctor or Voodoo Priest is generally attuned more to the dark spirits and the Underworld, tending to use their Magic to do harm.", null, WitchDoctorSkills, null, 4, WitchDoctorSpells
                ),
                new Background(new List<string>{"Druid (Spiritual)"}, Properties.Resources.Druid,
                    5, 5, 1, 10, 1, 1, 1, 5, 0, 2, 5, 11, 2, DruidInitPerks, DruidBaclPerks, "Druids are revered emissaries of Nature Deities and Spirits, mastering the Spiritual Magic that bridges the earthly realm and the mystic wild. Their arcane chants heal wounded soil and purify tainted waters, invoking the primal forces to protect sacred groves. As venerable masters of divine craft, their enigmatic presence is a shield against corruption, safeguarding the essence of the wild. Through ancient alliance with celestial forces, Druids symbolize a timeless pact between nature and realms of old magic, continuing a legacy as the Enchanting Whisperers of the Wild.", null, DruidSkills, null, 4, DruidSpells
                ),
                new Background(new List<string>{"Magician (Mental)"}, Properties.Resources.Magician,
                    5, 5, 1, 5, 1, 1, 4, 5, 0, 2, 4, 10, 2, MagicianInitPerks, MagicianBaclPerks, "This Character dresses and plays the part of a stage magician. However, they are not performing mere tricks but are instead performing real Spells and make use of stage props to do so. Where a stage magician might pull a rabbit out of their hat, the Magician can shoot a fireball out of theirs. Instead of a 10-foot-long scarf out of a Magician's sleeve, they could pull out a magical sword.", null, MagicianSkills, null, 4, MagicianSpells
                ),
                new Background(new List<string>{"Elementalist (Mental)"}, Properties.Resources.Elementalist,
                    5, 5, 1, 10, 1, 1, 4, 5, 0, 2, 5, 11, 2, ElementalistInitPerks, ElementalistBaclPerks, "The Elementalist is a master of Mental Magic in the form of one or more of the basic Elements (select one to start): Fire, Earth, Wind, Water/Ice, Light, or Dark. Elementalist have honed their mind to be able to control many of the elements as if it were second nature.", null, ElementalistSkills, null, 4, ElementalistSpells
                ),
                new Background(new List<string>{"Police Officer"}, Properties.Resources.PoliceOfficer,
                    10, 10, 1, 0, 1, 1, 4, 5, 0, 2, 2, 9, 0, PoliceInitPerks, PoliceBaclPerks, "The Police Officer is a public servant who has dedicated his life to upholding the law and protecting the citizens of his jurisdiction to the best of his abilities.", null, PoliceSkills
                ),
                new Background(new List<string>{"Survivalist", "Prepper"}, Properties.Resources.Prepper,
                    5, 5, 1, 0, 1, 1, 4, 5, 0, 2, 2, 4, 0, SurvivalistInitPerks, SurvivalistBaclPerks, "Survivalists prefer nature and value readiness above the typical values of urban culture. As a child, you were probably a Scout and frequently enjoyed camping in the traditional sense: roughing it and living off the land were fun challenges and fostered a strong sense of self-reliance. You’re comfortable with minimalist living arrangements and prefer to carry most of your daily life in a backpack and a series of pouches, satchels, or attachable containers fastened to your belt. Car? Sure. But you could just as easily do without.", null, SurvivalistSkills, new Background.PickSecondary(2, 19)
                ),
                new Background(new List<string>{"Illusionist", "Street Magician", "Trickster"}, Properties.Resources.illusionist,
                    5, 5, 1, 0, 0, 0, 4, 4, 0, 3, 2, 6, 0, null, IllusionistBaclPerks, "He is known by day as a charming illusionist, and by night a keeper of arcane arts, this trickster's existence is a mysterious dance on the edge of reality, where every trick spun promises a deeper adventure into the unexplored and the extraordinary.", null, IllusionistSkills, null, 4, IllusionistSpells
                ),
                new Background(new List<string>{"The Journeyman"}, Properties.Resources.Journeyman,
                    5, 5, 1, 0, 1, 1, 4, 4, 0, 0, 6, 12, 0, JourneymanInitPerks, null, "The Journeyman is the true jack of all trades. Through your own means you have acquired your own unique set of skills.  This character starts gameplay as the basic guy or girl next door.", null, JourneymanSkills),
                new Background(new List<string>{"Celebrity"}, Properties.Resources.celebrity,
                    0, 0, 1, 0, 0, 0, 6, 7, 0, 0, 5, 12, 0, CelebrityInitPerks, null, "This character has risen through the ranks of obscurity to become a household name. They currently grace the pages of Pop Culture magazines and news stories around the Globe and are considered by some to be an influential voice for any of a multitude of causes, platforms, and agendas.", null, CelebritySkills, new Background.PickSecondary(1, 23)),
            };
        }


        /// <summary>
        /// Both lists are rebuilt as new objects on every call, replacing whatever the fields held
        /// before.
        /// </summary>
        public static void InitWarrior()
        {
            // Warrior and Rogue start with the same two perks. PerksNames[3][37] is a starting
            // perk for most backgrounds shown here, so moving that entry changes almost every
            // background at once.
            WarriorInitPerks = new List<Traits> {PerksNames[3][37], PerksNames[3][3]};
            // Mostly group 3, with one perk taken from group 2.
            WarriorBaclPerks = new List<Traits>
                {PerksNames[3][38], PerksNames[3][4], PerksNames[3][18], PerksNames[2][16], PerksNames[3][35], PerksNames[3][21], PerksNames[3][0], PerksNames[3][50], PerksNames[3][23], PerksNames[3][46], PerksNames[3][48], PerksNames[3][47], PerksNames[3][6], PerksNames[3][44]};
        }

        /// <summary>
        /// Rebuilds the three Rogue lists on every call. Traced through the catalogue names, the
        /// starting perks are "COMBAT 38" and "COMBAT 4". The skills are OBSERVATION, "OBSERVATION
        /// 1", STEALTH, "STEALTH 3" and "STEALTH 4".
        /// </summary>
        public static void InitRogue()
        {
            // Same starting pair as the Warrior.
            RogueInitPerks = new List<Traits> {PerksNames[3][37], PerksNames[3][3]};
            // Nine COMBAT perks and two from group 2 (SKILL). PerksNames[2][8], "SKILL 9", also
            // opens the Medic, Doctor and BotTech lists of this kind.
            RogueBaclPerks = new List<Traits>
            {
                PerksNames[3][45], PerksNames[3][38], PerksNames[3][4], PerksNames[3][18], PerksNames[3][31],
                PerksNames[3][0], PerksNames[3][42], PerksNames[3][46], PerksNames[3][1], PerksNames[2][8],
                PerksNames[2][14]
            };
            // Each secondary skill follows the primary skill with the same first index, so this
            // list holds primary 10 with one of its secondaries and primary 17 with two of its
            // secondaries.
            RogueSkills = new List<Skills>
            {
                PrimarySkills[10], SecondarySkills[10][0], PrimarySkills[17], SecondarySkills[17][2],
                SecondarySkills[17][3]
            };
        }
        
        /// <summary>
        /// The order of the two perk assignments does not matter; neither list reads the other.
        /// </summary>
        public static void InitRanger()
        {
            // Needs PerksNames[3] to hold at least 54 entries, since index 53 is the highest used
            // here.
            RangerBaclPerks = new List<Traits>
            {
                PerksNames[3][53], PerksNames[3][1], PerksNames[3][42], PerksNames[3][46], PerksNames[3][18],
                PerksNames[3][40], PerksNames[3][31]
            };
            // Uses the same perk at index 37 as most backgrounds, paired with index 38 instead of
            // 3.
            RangerInitPerks = new List<Traits> {PerksNames[3][37], PerksNames[3][38]};
            // Three secondaries of primary 17 appear here, listed as 2, 0, 3 rather than in index
            // order.
            RangerSkills = new List<Skills>
            {
                PrimarySkills[1], SecondarySkills[1][0], SecondarySkills[1][1], PrimarySkills[17],
                SecondarySkills[17][2], SecondarySkills[17][0], SecondarySkills[17][3]
            };
        }

        /// <summary>
        /// Only background shown whose starting perks skip PerksNames[3][37]; that perk and index
        /// 38 appear among its later choices instead.
        /// </summary>
        public static void InitBerserk()
        {
            // Resolves to "COMBAT 8" and "COMBAT 25".
            BerserkInitPerks = new List<Traits> {PerksNames[3][7], PerksNames[3][24]};
            // Only perks from group 3.
            BerserkBaclPerks = new List<Traits>
            {
                PerksNames[3][31], PerksNames[3][32], PerksNames[3][8], PerksNames[3][9],
                PerksNames[3][18], PerksNames[3][40], PerksNames[3][37], PerksNames[3][38]
            };
        }

        /// <summary>
        /// Sets the three Medic lists; none reads another, so their order inside the method can
        /// change freely. Group 6 has exactly one perk, so PerksNames[6][0], named "STRESS 1", is
        /// its only valid index. The skills resolve to MEDICAL_BASIC, "MEDICAL_BASIC 1" and
        /// "MEDICAL_BASIC 2", which covers the whole two-entry secondary list for that primary.
        /// </summary>
        public static void InitMedic()
        {
            // Reaches PerksNames[6], so PerksNames must hold at least seven groups or this throws.
            MedicBaclPerks = new List<Traits>
            {
                PerksNames[2][8], PerksNames[6][0], PerksNames[2][20], PerksNames[3][36], PerksNames[2][12],
                PerksNames[2][10], PerksNames[2][15]
            };
            // A single starting perk, unlike the pairs given to combat backgrounds.
            MedicInitPerks = new List<Traits> {PerksNames[3][37]};
            // Primary skill 8 followed by its first two secondaries; the Doctor list starts with
            // the same three.
            MedicSkills = new List<Skills> {PrimarySkills[8], SecondarySkills[8][0], SecondarySkills[8][1]};
        }

        /// <summary>
        /// The skills add MEDICAL_ADVANCED and "MEDICAL_ADVANCED 1" to the Medic trio.
        /// SecondarySkills[9] has a single entry, so 0 is the only index it accepts. The group 0
        /// perk PerksNames[0][8] is "ATTRIBUTE 9".
        /// </summary>
        public static void InitDoctor()
        {
            // Same lone starting perk as Medic, BotTech and Scientist: "COMBAT 38".
            DoctorInitPerks = new List<Traits> {PerksNames[3][37]};
            // Draws from groups 0, 2 and 3, so all three groups must be long enough for these
            // indices.
            DoctorBaclPerks = new List<Traits>
                {PerksNames[2][8], PerksNames[0][8], PerksNames[3][29], PerksNames[3][0], PerksNames[2][12], PerksNames[2][11], PerksNames[2][10], PerksNames[2][7]};
            // Extends the Medic skill set with primary 9 and its first secondary.
            DoctorSkills = new List<Skills>
                {PrimarySkills[8], SecondarySkills[8][0], SecondarySkills[8][1], PrimarySkills[9], SecondarySkills[9][0]};
        }

        /// <summary>
        /// Primary 22 is TECH_MODERN and primary 21 is TECH_COMPUTER. SecondarySkills[22] has four
        /// entries, so index 3, "TECH_MODERN 4", is its last; SecondarySkills[21] has two, and both
        /// are taken. PerksNames[2][3] is "SKILL 4".
        /// </summary>
        public static void InitBotTech()
        {
            // Like Medic, this reaches PerksNames[6][0] and needs at least seven groups.
            BotTechBaclPerks = new List<Traits>
            {
                PerksNames[2][8], PerksNames[6][0], PerksNames[2][20], PerksNames[0][8], PerksNames[2][12],
                PerksNames[2][3], PerksNames[2][11], PerksNames[3][0]
            };
            BotTechInitPerks = new List<Traits> {PerksNames[3][37]};
            // Secondaries of primary 22 skip index 2, so that list needs at least four entries
            // even though only three are used.
            BotTechSkills = new List<Skills>
            {
                PrimarySkills[22], SecondarySkills[22][0], SecondarySkills[22][1], SecondarySkills[22][3],
                PrimarySkills[21], SecondarySkills[21][0], SecondarySkills[21][1]
            };
        }

        /// <summary>
        /// Skills resolve to SCIENTIFIC, TECH_COMPUTER and "TECH_COMPUTER 1". SecondarySkills[15]
        /// holds no entries, so no SCIENTIFIC secondary can be indexed here.
        /// </summary>
        public static void InitScientist()
        {
            // Opens with two group 0 perks, "ATTRIBUTE 9" and "ATTRIBUTE 10". Group 0 has 13
            // entries, so indices up to 12 are valid there.
            ScientistBaclPerks = new List<Traits>
            {
                PerksNames[0][8], PerksNames[0][9], PerksNames[2][11], PerksNames[3][17], PerksNames[3][48],
                PerksNames[3][44], PerksNames[2][21]
            };
            ScientistInitPerks = new List<Traits> {PerksNames[3][37]};
            // Primary 15 has no secondary listed here. Its extra skill picks come from the
            // PickSecondary argument on the Scientist entry in AllBackgrounds instead.
            ScientistSkills = new List<Skills> {PrimarySkills[15], PrimarySkills[21], SecondarySkills[21][0]};
        }
    }
}
