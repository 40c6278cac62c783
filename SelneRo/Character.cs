/*
 * Models a player character built from a Species and a Background, holding sheet text, attribute
 * offsets, derived stats, equipment and trait lists. Each Get method recomputes one value from
 * species base scores, caller-set offsets, background numbers and trait totals from GetTraitValue,
 * stores it in the matching public field and returns it. Attribute scores become dice through
 * Gloabal.GetDICEValue or the Gloabal.DICE table. Species must be set before InitAttr or any Get
 * method, because they read it without null checks. Several methods also read Background directly.
 */
using System.Drawing;
using System.Numerics;

namespace SelneRo;

public class Character
{
    public Character() { }
    /// <summary>
    /// A null background is replaced by the Warrior/Soldier default, which is then stored and used
    /// for the sheet rows. species must not be null, because its skill bonus and languages are read
    /// at once.
    /// </summary>
    public Character(Species species, Background background)
    {
        Species = species;
        if (background == null)
        {
            background = new Background(new List<string>() { "Warrior", "Soldier" }, SelneRo.Properties.Resources.Soldier, 15, 15, 1, 0, 2, 2, 2, 5, 0, 2, 6, 12, 0,
                Gloabal.WarriorInitPerks, Gloabal.WarriorBaclPerks, "Warriors and soldiers are entrusted with the responsibility of safeguarding the public, " +
                "often employing formidable force and decisive action to fulfill their duty. They are traditionally depicted bearing swords or firearms.");
        }
        Background = background;
        // The rows copy the current numbers into text, so they go stale when the species or
        // background changes later; InitAttr rebuilds them.
        Attributes = new List<Attribute>()
        {
            new Attribute("Attributes Points", "Skill Bonus "+species.SkillBonus.ToString()+"%", "Species Perks", "Species Flaw"),
            new Attribute("STR", species.Languages.ToString()+" Languages", "Keep Your Cool 1/day", "1 Flaw Players Choice"),
            new Attribute("AGI", "Attacks/Rnd "+background.AttackPerRound.ToString(), "Adapt and Overcome", ""),
            new Attribute("FOR", "Attack "+background.Attack.ToString(), "Fast Learner",""),
            new Attribute("INT", "Defense "+background.Defense.ToString(), "Improvised Weapon", ""),
            new Attribute("CNG", "Financial +"+background.Finacial.ToString(),"","" ),
            new Attribute("INS","","",""),
            new Attribute(" M.P. ","","",""),
            new Attribute(" L.P. ","","",""),
            new Attribute(" S.P. ","","",""),
        };
    }
    public Species Species { get; set; }
    public Background Background { get; set; }
    public List<magic> Magics { get; set; }
    public List<Skills> Skills { get; set; }
    public List<Traits> Flaws { get; set; }
    public List<Traits> Perks { get; set; }
    public string PlayerName { get; set; }
    public string CHarName { get; set; }
    public string Skin { get; set; }
    public string Hair { get; set; }
    public string Eye { get; set; }
    public string Persona { get; set; }
    public string Religion { get; set; }
    public string Alighn { get; set; }
    public int Intimidate { get; set; }
    public int Persuade { get; set; }
    public int Age { get; set; }
    public float Height { get; set; }
    public float Weight { get; set; }
    public bool AgeModified { get; set; }
    public bool HeightModified { get; set; }
    public bool WeightModified { get; set; }
    public string MagicElement { get; set; }
    public List<Attribute> Attributes { get; set; }
    public Image charImage { get; set; }
    /// <summary>
    /// Both read through a null check and give null while Species is unset.
    /// </summary>
    public string SpeciesName => Species?.SpeciesName;
    public Bitmap SpeciesImage => Species?.SpeciesImage;

    /// <summary>
    /// Offsets are added to the species base scores by the Get methods; no method in this class
    /// changes them.
    /// </summary>
    public int AGIoffset;
    public int Attack;
    public int AttPRnd;
    public int CNGoffset;
    public int Defense;
    public int FORoffset;
    public int FSR;
    public int INSoffset;
    public int INToffset;
    /// <summary>
    /// Holds the last nonzero roll given to GetFSR, reused when GetFSR is called without one.
    /// </summary>
    public int lastFSRRoll;
    public int LP;
    public int MP;
    public bool NoPic;
    public int primaryoffset;
    public int SecondaryOffset;
    public int SP;
    public int SpentXpPoints;
    public int STRoffset;
    public int XpPoints;
    /// <summary>
    /// These lists start empty, unlike Skills, Perks, Flaws and Magics, which stay null until
    /// assigned.
    /// </summary>
    public List<magic> BMagics = new List<magic>();
    public List<Traits> BPerks = new List<Traits>();
    public List<Character.ATTR> FLAWPurchAttr = new List<Character.ATTR>();
    public List<Traits> FlawPurchPerk = new List<Traits>();
    public List<Skills> FlawPurchSkill = new List<Skills>();
    /// <summary>
    /// Keys run from 16 to 107 with one triple each, and the first two values are equal in every
    /// entry. Reading a key outside that range with the indexer throws KeyNotFoundException.
    /// </summary>
    public Dictionary<int, Tuple<int, int, int>> spLookup = new Dictionary<int, Tuple<int, int, int>>()
    {
  { 16, Tuple.Create(6, 6, 3) },
  { 17, Tuple.Create(7, 7, 3) },
  { 18, Tuple.Create(7, 7, 4) },
  { 19, Tuple.Create(8, 8, 4) },
  { 20, Tuple.Create(8, 8, 4) },
  { 21, Tuple.Create(8, 8, 4) },
  { 22, Tuple.Create(9, 9, 4) },
  { 23, Tuple.Create(9, 9, 5) },
  { 24, Tuple.Create(10, 10, 5) },
  { 25, Tuple.Create(10, 10, 5) },
  { 26, Tuple.Create(10, 10, 5) },
  { 27, Tuple.Create(11, 11, 5) },
  { 28, Tuple.Create(11, 11, 6) },
  { 29, Tuple.Create(12, 12, 6) },
  { 30, Tuple.Create(12, 12, 6) },
  { 31, Tuple.Create(12, 12, 6) },
  { 32, Tuple.Create(13, 13, 6) },
  { 33, Tuple.Create(13, 13, 7) },
  { 34, Tuple.Create(14, 14, 7) },
  { 35, Tuple.Create(14, 14, 7) },
  { 36, Tuple.Create(14, 14, 7) },
  { 37, Tuple.Create(15, 15, 7) },
  { 38, Tuple.Create(15, 15, 8) },
  { 39, Tuple.Create(16, 16, 8) },
  { 40, Tuple.Create(16, 16, 8) },
  { 41, Tuple.Create(16, 16, 8) },
  { 42, Tuple.Create(17, 17, 8) },
  { 43, Tuple.Create(17, 17, 9) },
  { 44, Tuple.Create(18, 18, 9) },
  { 45, Tuple.Create(18, 18, 9) },
  { 46, Tuple.Create(18, 18, 9) },
  { 47, Tuple.Create(19, 19, 9) },
  { 48, Tuple.Create(19, 19, 10) },
  { 49, Tuple.Create(20, 20, 10) },
  { 50, Tuple.Create(20, 20, 10) },
  { 51, Tuple.Create(20, 20, 10) },
  { 52, Tuple.Create(21, 21, 10) },
  { 53, Tuple.Create(21, 21, 11) },
  { 54, Tuple.Create(22, 22, 11) },
  { 55, Tuple.Create(22, 22, 11) },
  { 56, Tuple.Create(22, 22, 11) },
  { 57, Tuple.Create(23, 23, 11) },
  { 58, Tuple.Create(23, 23, 12) },
  { 59, Tuple.Create(24, 24, 12) },
  { 60, Tuple.Create(24, 24, 12) },
  { 61, Tuple.Create(24, 24, 12) },
  { 62, Tuple.Create(25, 25, 12) },
  { 63, Tuple.Create(25, 25, 13) },
  { 64, Tuple.Create(26, 26, 13) },
  { 65, Tuple.Create(26, 26, 13) },
  { 66, Tuple.Create(26, 26, 13) },
  { 67, Tuple.Create(27, 27, 13) },
  { 68, Tuple.Create(27, 27, 14) },
  { 69, Tuple.Create(28, 28, 14) },
  { 70, Tuple.Create(28, 28, 14) },
  { 71, Tuple.Create(28, 28, 14) },
  { 72, Tuple.Create(29, 29, 14) },
  { 73, Tuple.Create(29, 29, 15) },
  { 74, Tuple.Create(30, 30, 15) },
  { 75, Tuple.Create(30, 30, 15) },
  { 76, Tuple.Create(30, 30, 15) },
  { 77, Tuple.Create(31, 31, 15) },
  { 78, Tuple.Create(31, 31, 16) },
  { 79, Tuple.Create(32, 32, 16) },
  { 80, Tuple.Create(32, 32, 16) },
  { 81, Tuple.Create(32, 32, 16) },
  { 82, Tuple.Create(33, 33, 16) },
  { 83, Tuple.Create(33, 33, 17) },
  { 84, Tuple.Create(34, 34, 17) },
  { 85, Tuple.Create(34, 34, 17) },
  { 86, Tuple.Create(34, 34, 17) },
  { 87, Tuple.Create(35, 35, 17) },
  { 88, Tuple.Create(35, 35, 18) },
  { 89, Tuple.Create(36, 36, 18) },
  { 90, Tuple.Create(36, 36, 18) },
  { 91, Tuple.Create(36, 36, 18) },
  { 92, Tuple.Create(37, 37, 18) },
  { 93, Tuple.Create(37, 37, 19) },
  { 94, Tuple.Create(38, 38, 19) },      
  { 95, Tuple.Create(38, 38, 19) },
  { 96, Tuple.Create(38, 38, 19) },
  { 97, Tuple.Create(39, 39, 19) },
  { 98, Tuple.Create(39, 39, 20) },
  { 99, Tuple.Create(40, 40, 20) },
  { 100, Tuple.Create(40, 40, 20) },
  { 101, Tuple.Create(40, 40, 20) },
  { 102, Tuple.Create(41, 41, 20) },
  { 103, Tuple.Create(41, 41, 21) },
  { 104, Tuple.Create(42, 42, 21) },
  { 105, Tuple.Create(42, 42, 21) },
  { 106, Tuple.Create(42, 42, 21) },
  { 107, Tuple.Create(43, 43, 21) },
};
    /// <summary>
    /// The six base attributes, without the combined INT_INS choice that Skills.AttType has.
    /// </summary>
    public enum ATTR { STR, AGI, FOR, INT, CNG, INS }

    public Armor helmet { get; set; }
    public Armor Torso { get; set;}
    public Armor Arms { get; set; }
    public Armor NaturalHead { get; set; }
    public Armor NaturalTorso { get; set; }
    public Armor NaturalArms { get; set; }
    public int MovementSpeed { get; set; }
    public List<Gear> Equipment { get; set; }
    public List<Weapons> weapons { get; set; }

    /// <summary>
    /// Creates the skill list on first use, so a character without skills can still receive one.
    /// </summary>
    public void AddSkill(Skills newskill)
    {
        Skills ??= new List<Skills>();
        Skills.Add(newskill);
    }
    /// <summary>
    /// Rebuilds the sheet rows as the constructor does, from the current Species and Background,
    /// and fills in the default background first if none is set. Call it after the parameterless
    /// constructor once Species is assigned.
    /// </summary>
    public void InitAttr()
    {
        if (Background == null)
        {

            Background = new Background(new List<string>() { "Warrior", "Soldier" }, SelneRo.Properties.Resources.Soldier, 15, 15, 1, 0, 2, 2, 2, 5, 0, 2, 6, 12, 0,
    Gloabal.WarriorInitPerks, Gloabal.WarriorBaclPerks, "Warriors and soldiers are entrusted with the responsibility of safeguarding the public, " +
    "often employing formidable force and decisive action to fulfill their duty. They are traditionally depicted bearing swords or firearms.");

        }
        Attributes = new List<Attribute>()
        {
            new Attribute("Attributes Points", "Skill Bonus "+Species.SkillBonus.ToString()+"%", "Species Perks", "Species Flaw"),
            new Attribute("STR", Species.Languages.ToString()+" Languages", "Keep Your Cool 1/day", "1 Flaw Players Choice"),
            new Attribute("AGI", "Attacks/Rnd "+Background.AttackPerRound.ToString(), "Adapt and Overcome", ""),
            new Attribute("FOR", "Attack "+Background.Attack.ToString(), "Fast Learner",""),
            new Attribute("INT", "Defense "+Background.Defense.ToString(), "Improvised Weapon", ""),
            new Attribute("CNG", "Financial +"+Background.Finacial.ToString(),"","" ),
            new Attribute("INS","","",""),
            new Attribute(" M.P. ","","",""),
            new Attribute(" L.P. ","","",""),
            new Attribute(" S.P. ","","",""),
        };
    }
    /// <summary>
    /// Adds up what every perk in Perks and Species.Perks gives for the effect. name and attr are
    /// passed on so each perk's GetEffectValue can narrow its contribution. A null Perks list is
    /// skipped, but Species.Perks is not checked, and Flaws and BPerks are not summed.
    /// </summary>
    public int GetTraitValue(TraitEffect te, string name = "", Skills.AttType attr = SelneRo.Skills.AttType.NONE)
    {
        int total = 0;
        if (Perks != null)
        {
            foreach (Traits perk in Perks)
            {
                total += perk.GetEffectValue(te, name, attr);
            }
        }
        foreach (Traits perk in Species.Perks)
        {
            total += perk.GetEffectValue(te, name, attr);

        }
        return total;
    }
    /// <summary>
    /// With a background, the result is Background.SecondarySkills + traits + SecondaryOffset + (12
    /// - Background.SecondarySkills). The background count cancels, so both branches give 12 +
    /// traits + SecondaryOffset. For example, count 10, offset 1 and traits 2 give 10 + 2 + 3 = 15.
    /// </summary>
    public int GetSpecSkillCnt()
    {
        int total = 12;
        if (Background != null)
            return Background.SecondarySkills + GetTraitValue(TraitEffect.MORE_SEC) + GetSecondSkillOffset();

        return total + GetTraitValue(TraitEffect.MORE_SEC) + SecondaryOffset;
    }

    /// <summary>
    /// This follows the same pattern with 6: Background.PrimarySkills cancels against
    /// GetPrimarySkillOffset, so the value is 6 + traits + primaryoffset.
    /// </summary>
    public int GetPrimSkillCnt()
    {
        int total = 6;
        if (Background != null)
            return Background.PrimarySkills + GetTraitValue(TraitEffect.MORE_PRIM) + GetPrimarySkillOffset();

        return total + GetTraitValue(TraitEffect.MORE_PRIM) + primaryoffset;
    }

    public int GetLP()
    {
        // Life points use the INS and FOR offsets plus LP traits, and the result is also kept in
        // LP.
        LP = Gloabal.CalculateLP(Species, Background, INSoffset, FORoffset) + GetTraitValue(TraitEffect.LP);
        return LP;
    }

    /// <summary>
    /// Adds the gap between 6 and the background's primary count. For example, a background with 4
    /// primary skills and primaryoffset 1 gives 3.
    /// </summary>
    public int GetPrimarySkillOffset()
    {
        if (Background != null)
            return primaryoffset + (6 - Background.PrimarySkills);
       return primaryoffset;
    }
    /// <summary>
    /// Likewise adds the gap up to 12, so a background with 12 secondary skills leaves
    /// SecondaryOffset unchanged.
    /// </summary>
    public int GetSecondSkillOffset()
    {
        if (Background != null)
            return SecondaryOffset + (12 - Background.SecondarySkills);

       return SecondaryOffset;
    }

    /// <summary>
    /// A nonzero roll is remembered, and passing 0 or nothing reuses the last one, so a roll of 0
    /// is never stored. For example, roll 7, Finacial 2 and FSR traits 1 give 10. Later calls
    /// without a roll recompute from 7 with the current bonuses. Background must be set.
    /// </summary>
    public int GetFSR(int fsr = 0)
    {
        if (fsr != 0)
            lastFSRRoll = fsr;
       
        FSR = lastFSRRoll + Background.Finacial + GetTraitValue(TraitEffect.FSR);
        return FSR;
    }

    public int GetSP()
    {

        // Uses the STR and FOR offsets plus SP traits, and keeps the result in SP.
        SP = Gloabal.CalculateSP(Species, Background, STRoffset, FORoffset) + GetTraitValue(TraitEffect.SP);
        return SP;
    }

    public int GetMP()
    {
        // Uses the INT and INS offsets plus MP traits, and keeps the result in MP.
        MP = Gloabal.CalculateMP(Species, Background, INToffset, INSoffset) + GetTraitValue(TraitEffect.MP);
        return MP;
    }

    public int GetAttackRnd()
    {
        // Background must be set; the result is kept in AttPRnd.
        AttPRnd = Background.AttackPerRound + GetTraitValue(TraitEffect.ATTKRND);
        return AttPRnd;
    }

    public float GetHeightRandom()
    {
        Random rand = new Random();
        // NextDouble is in [0, 1), so Height lands between MinHeight and just under MaxHeight.
        Height = (float)rand.NextDouble() * (Species.MaxHeight - Species.MinHeight) + Species.MinHeight;
        return Height;
    }
    public float GetWeightRandom()
    {
        Random rand = new Random();
        Weight = (float)rand.NextDouble() * (Species.MaxWeight - Species.MinWeight) + Species.MinWeight;
        return Weight;
    }
    /// <summary>
    /// Sums dice values for STR, FOR and CNG from species base plus offset, then adds INTIMD
    /// traits. The per-attribute trait bonuses that GetAttValue applies are not added here.
    /// </summary>
    public int GetIntimidate()
    {
        Intimidate = Gloabal.GetDICEValue(Species.STR + STRoffset)
            + Gloabal.GetDICEValue(Species.FOR + FORoffset)
            + Gloabal.GetDICEValue(Species.CNG + CNGoffset) + GetTraitValue(TraitEffect.INTIMD);

        return Intimidate;
    }
    /// <summary>
    /// Has the same shape, using INT, INS and CNG with PERSDE traits.
    /// </summary>
    public int GetPersuade()
    {
        Persuade = Gloabal.GetDICEValue(Species.INT + INToffset)
            + Gloabal.GetDICEValue(Species.INS + INSoffset)
            + Gloabal.GetDICEValue(Species.CNG + CNGoffset) + GetTraitValue(TraitEffect.PERSDE);

        return Persuade;
    }

    public int GetAgeRandom()
    {
        Random rand = new Random();
        // Random.Next excludes its upper bound, so the +1 makes MaxAge reachable. The call throws
        // ArgumentOutOfRangeException when MinAge is greater than MaxAge + 1.
        Age = rand.Next(Species.MinAge, Species.MaxAge + 1);
        return Age;
    }

    public int GetAttackBonus()
    {
        Attack = Background.Attack + GetTraitValue(TraitEffect.ATTACK);
        return Attack;
    }
    public int GetDefBonus()
    {
        Defense = Background.Defense + GetTraitValue(TraitEffect.DEFENSE);
        return Defense;
    }
    /// <summary>
    /// Each score is species base + offset + that attribute's trait total, passed through
    /// Gloabal.GetDICEValue. INT_INS returns the larger of the INS and INT results, with INT on a
    /// tie. NONE or any other type gives 0.
    /// </summary>
    public int GetAttValue(Skills.AttType attType)
    {
        switch (attType)
        {
            case SelneRo.Skills.AttType.STR:
                return Gloabal.GetDICEValue(Species.STR + STRoffset + GetTraitValue(TraitEffect.STR));
            case SelneRo.Skills.AttType.AGI:
                return Gloabal.GetDICEValue(Species.AGI + AGIoffset + GetTraitValue(TraitEffect.AGI));
            case SelneRo.Skills.AttType.FOR:
                return Gloabal.GetDICEValue(Species.FOR + FORoffset + GetTraitValue(TraitEffect.FOR));
            case SelneRo.Skills.AttType.INT:
                return Gloabal.GetDICEValue(Species.INT + INToffset + GetTraitValue(TraitEffect.INT));
            case SelneRo.Skills.AttType.CNG:
                return Gloabal.GetDICEValue(Species.CNG + CNGoffset + GetTraitValue(TraitEffect.CNG));
            case SelneRo.Skills.AttType.INS:
                return Gloabal.GetDICEValue(Species.INS + INSoffset + GetTraitValue(TraitEffect.INS));
            case SelneRo.Skills.AttType.INT_INS:
                if (Gloabal.GetDICEValue(Species.INS + INSoffset + GetTraitValue(TraitEffect.INS)) > Gloabal.GetDICEValue(Species.INT + INToffset + GetTraitValue(TraitEffect.INT)))
                    return Gloabal.GetDICEValue(Species.INS + INSoffset + GetTraitValue(TraitEffect.INS));
                else
                    return Gloabal.GetDICEValue(Species.INT + INToffset + GetTraitValue(TraitEffect.INT));

            default:
                break;
        }
        return 0;
    }
    /// <summary>
    /// Skills must not be null here. Each skill receives its attribute's dice value, the species
    /// skill bonus, the traits aimed at it by name and attribute, and the ALLSKILLLIMIT total.
    /// </summary>
    public void UpdateSkillPerc()
    {
        foreach (var skill in Skills)
        {
            skill.CalculateSkillPercentage(GetAttValue(skill.attType), Species.SkillBonus, GetTraitValue(TraitEffect.SKILL, skill.Name, skill.attType), GetTraitValue(TraitEffect.ALLSKILLLIMIT));
        }
    }
    /// <summary>
    /// Builds the same score as GetAttValue but returns the Gloabal.DICE entry at that index.
    /// INT_INS compares dice values yet keeps the winner's raw score. NONE returns an empty string.
    /// </summary>
    public string GetDICE(Skills.AttType att)
    {
        int score = 0;
        switch (att)
        {
            case SelneRo.Skills.AttType.STR:
                score = Species.STR + STRoffset + GetTraitValue(TraitEffect.STR);
                break;
            case SelneRo.Skills.AttType.AGI:
                score = Species.AGI + AGIoffset + GetTraitValue(TraitEffect.AGI);
                break;
            case SelneRo.Skills.AttType.FOR:
                score = Species.FOR + FORoffset + GetTraitValue(TraitEffect.FOR);
                break;
            case SelneRo.Skills.AttType.INT:
                score = Species.INT + INToffset + GetTraitValue(TraitEffect.INT);
                break;
            case SelneRo.Skills.AttType.CNG:
                score = Species.CNG + CNGoffset + GetTraitValue(TraitEffect.CNG);
                break;
            case SelneRo.Skills.AttType.INS:
                score = Species.INS + INSoffset + GetTraitValue(TraitEffect.INS);
                break;
            case SelneRo.Skills.AttType.INT_INS:
                if (Gloabal.GetDICEValue(Species.INS + INSoffset + GetTraitValue(TraitEffect.INS)) > Gloabal.GetDICEValue(Species.INT + INToffset + GetTraitValue(TraitEffect.INT)))
                    score = Species.INS + INSoffset + GetTraitValue(TraitEffect.INS);
                else
                    score = Species.INT + INToffset + GetTraitValue(TraitEffect.INT);

     
                break;
                default: return "";
        }
        // Scores past the table are clamped to its last entry, so 25 with a 20-entry table reads
        // index 19. There is no lower clamp, so a negative score throws IndexOutOfRangeException.
        if (score >= Gloabal.DICE.Length)
            score = Gloabal.DICE.Length - 1;
        return Gloabal.DICE[score];
        
    }
}
