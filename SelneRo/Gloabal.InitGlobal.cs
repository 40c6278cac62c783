/*
 * Fills the static tables of the Gloabal class. It builds per-class perk, skill and spell lists by
 * picking entries by position out of the already loaded PerksNames, PrimarySkills, SecondarySkills
 * and Equipment collections, and it also builds the three armor slot lists and the gear kits.
 * InitGlobal resets the armor lists and the selection indexes, then calls the background, ranged
 * weapon and gear initializers in a fixed order. CalculateMP, CalculateLP and CalculateSP turn a
 * species' stat indexes plus offsets into pool values through the GetDICEValue table, adding the
 * background's bonus when one is given. Every method reads or writes static state, so the source
 * collections must be filled before any of these run.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Image = System.Drawing.Image;
using Rectangle = System.Drawing.Rectangle;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Management;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Linq;
namespace SelneRo;

public static partial class Gloabal
{
         
    /// <summary>
    /// Each call replaces the Mage lists with new instances, so any earlier changes to them are
    /// lost; an index beyond the current size of a PerksNames row throws.
    /// </summary>
    public static void InitMage(){
       MageInitPerks = new List<Traits> {PerksNames[4][22]};
       MageBaclPerks = new List<Traits>{PerksNames[4][4], PerksNames[4][13], PerksNames[4][12], 
                                    PerksNames[4][19], PerksNames[4][0], PerksNames[4][1]};
       // Skill lists put each PrimarySkills entry before the SecondarySkills entries taken from
       // the same row, as row 6 here shows.
       MageSkills = new List<Skills>{PrimarySkills[6], SecondarySkills[6][1]};
    }

    /// <summary>
    /// A perk can appear in both the initial and the Bacl list; PerksNames[3][37] is in both here.
    /// </summary>
    public static void InitArtificer(){
       ArtificerBaclPerks = new List<Traits>{PerksNames[3][42], PerksNames[4][9], PerksNames[0][8],
                                    PerksNames[0][12], PerksNames[4][11], PerksNames[3][37], PerksNames[3][38]};
       ArtificerInitPerks = new List<Traits>{PerksNames[3][37], PerksNames[4][6],
                                    PerksNames[4][7], PerksNames[4][8], PerksNames[4][22], PerksNames[4][5]};
       ArtificerSkills = new List<Skills>{PrimarySkills[6], SecondarySkills[6][1]};
    }
    public static void InitWitch(){
       WitchBaclPerks = new List<Traits>{PerksNames[4][18], PerksNames[4][9], 
                        PerksNames[3][42], PerksNames[4][10], PerksNames[4][4], PerksNames[3][37], PerksNames[3][3]};
       WitchInitPerks = new List<Traits>{PerksNames[3][37], PerksNames[4][2], PerksNames[4][22]};
       // Witch and Bard get the same four skill entries, but as separate List instances, so
       // changing one list does not change the other.
       WitchSkills = new List<Skills>{PrimarySkills[6], SecondarySkills[6][1], PrimarySkills[23], SecondarySkills[23][3]};
    }
    /// <summary>
    /// No initial perk list is assigned here, only the Bacl and skill lists.
    /// </summary>
    public static void InitBard(){
       BardBaclPerks = new List<Traits>{PerksNames[4][4], PerksNames[4][13], PerksNames[4][12], 
                        PerksNames[4][19], PerksNames[4][0], PerksNames[4][1]};
       BardSkills = new List<Skills>{PrimarySkills[6], SecondarySkills[6][1], PrimarySkills[23], SecondarySkills[23][3]};
    }
    public static void InitSHaman(){
       SHamanInitPerks = new List<Traits> {PerksNames[4][22]};
       SHamanBaclPerks = new List<Traits>{PerksNames[4][18], PerksNames[4][9],
                       PerksNames[3][42], PerksNames[4][10], PerksNames[3][37], PerksNames[3][3]};
       SHamanSkills = new List<Skills>{PrimarySkills[6], SecondarySkills[6][0]};
    }
    public static void InitWitchDoctor(){
       WitchDoctorInitPerks = new List<Traits> {PerksNames[4][22]};
       WitchDoctorBaclPerks = new List<Traits>{PerksNames[4][18], PerksNames[4][9], 
                            PerksNames[4][2], PerksNames[4][10], PerksNames[4][4], PerksNames[3][37], PerksNames[3][3]};
       WitchDoctorSkills = new List<Skills>{PrimarySkills[6], SecondarySkills[6][0]};
    }
    public static void InitDruid(){
       // The same six row-4 picks, in the same order, also make up the Bacl lists of Mage,
       // Elementalist and Bard.
       DruidBaclPerks = new List<Traits>{PerksNames[4][4], PerksNames[4][13], PerksNames[4][12], 
                                         PerksNames[4][19], PerksNames[4][0], PerksNames[4][1]};
       DruidInitPerks = new List<Traits> {PerksNames[5][0], PerksNames[5][1], PerksNames[4][22]};
       DruidSkills = new List<Skills>{PrimarySkills[6], SecondarySkills[6][0]};
    }
        //arcane
    public static void InitMagician(){
       MagicianInitPerks = new List<Traits> {PerksNames[4][22]};
       MagicianBaclPerks = new List<Traits>{PerksNames[3][0], PerksNames[2][14], PerksNames[0][8], PerksNames[2][11],
                                             PerksNames[0][2], PerksNames[3][37], PerksNames[3][3]};
       // Magician and Elementalist both take SecondarySkills[6][2], where most other casters here
       // take index 0 or 1.
       MagicianSkills = new List<Skills>{PrimarySkills[6], SecondarySkills[6][2], PrimarySkills[23], SecondarySkills[23][7]};
    }
        //arcane
    public static void InitElementalist(){
       ElementalistInitPerks = new List<Traits> {PerksNames[4][22]};
       ElementalistBaclPerks = new List<Traits>{PerksNames[4][4], PerksNames[4][13], PerksNames[4][12], PerksNames[4][19],
                                                PerksNames[4][0], PerksNames[4][1]};
       ElementalistSkills = new List<Skills>{PrimarySkills[6], SecondarySkills[6][2]};
    }
    
    public static void InitPolice(){
       PoliceInitPerks = new List<Traits> {PerksNames[3][37], PerksNames[3][3]};
       // At fourteen picks spread over rows 2, 3 and 5, this is the longest Bacl list in the file.
       PoliceBaclPerks = new List<Traits>{PerksNames[3][38], PerksNames[3][4], PerksNames[3][18], PerksNames[2][16],
                                          PerksNames[3][35], PerksNames[3][21], PerksNames[3][0], PerksNames[5][8],
                                          PerksNames[3][23],PerksNames[3][46], PerksNames[3][48], PerksNames[3][47],
                                          PerksNames[3][6], PerksNames[3][44]};
       // PrimarySkills[4] and PrimarySkills[1] are added with no secondary entries.
       PoliceSkills = new List<Skills>{PrimarySkills[4], PrimarySkills[1],PrimarySkills[18], SecondarySkills[18][1], 
                           SecondarySkills[18][2], PrimarySkills[8], SecondarySkills[8][0]};
    }
    public static void InitSurvivalist(){
       SurvivalistInitPerks = new List<Traits> {PerksNames[3][37], PerksNames[3][38]};
       SurvivalistBaclPerks = new List<Traits>{PerksNames[3][49], PerksNames[2][0], PerksNames[5][10], PerksNames[2][22],
                                               PerksNames[2][18], PerksNames[3][2]};
       SurvivalistSkills = new List<Skills>{PrimarySkills[19], PrimarySkills[18], SecondarySkills[18][1], SecondarySkills[18][3],
                                    PrimarySkills[10],SecondarySkills[10][0], SecondarySkills[10][3], 
                                    PrimarySkills[8], SecondarySkills[8][0]};
    }
    /// <summary>
    /// This is the only initializer here that builds spells, and it sets no initial perk list.
    /// </summary>
    public static void InitIllusionist(){
       IllusionistBaclPerks = new List<Traits>{PerksNames[2][19], PerksNames[2][1], PerksNames[2][6], PerksNames[2][9],
                                    PerksNames[6][0], PerksNames[3][0], PerksNames[2][17], PerksNames[5][11]};
       // All four spells are built with the same type, sub-type and element values. Their text
       // carries the dice-based distraction lengths and skill bonuses, and Close-Up Magic and
       // Shock Magic also pass a condition text in a later argument.
       IllusionistSpells = new List<magic> { new magic("Comedy Magic", 1,  magic.MAGIC_TYPES.NONUPGRADEABLE, magic.SUB_TYPES.INSTANT, 
                        magic.ELEMENT.NONELEMENTAL, "in this case, distraction. +10 Persuasion or 10% to Gather Information and cause a distraction for 1d4 rounds or minutes", "", "","" ),
                        new magic("Close-Up Magic", 1, magic.MAGIC_TYPES.NONUPGRADEABLE, magic.SUB_TYPES.INSTANT, 
                        magic.ELEMENT.NONELEMENTAL, "+10 to Bluff, Intimidate, Feint, or +15 when engaging in game or trick and the target is distracted for 1d8 rounds or minutes", "", 
                            "Target must agree to the game or trick, or the game/trick cannot be used", "" ),
                        new magic("Animal Magician", 1, magic.MAGIC_TYPES.NONUPGRADEABLE, magic.SUB_TYPES.INSTANT, 
                        magic.ELEMENT.NONELEMENTAL, "The rabbit out of the hat, bird from the coat, or any trick with an animal +8 to Persuasion and distracts the audience for 1d6 rounds or minutes.", "", "","" ),
                        new magic("Shock Magic", 1, magic.MAGIC_TYPES.NONUPGRADEABLE, magic.SUB_TYPES.INSTANT, 
                        magic.ELEMENT.NONELEMENTAL, "you will have the audience's attention for 1d12 round or minutes of distraction and +15 Intimidation", "", 
                "if you roll a Critical Fail, you will sustain an injury based on the trick you are doing", ""), };
       IllusionistSkills = new List<Skills>{PrimarySkills[18], SecondarySkills[18][0], SecondarySkills[18][4], 
                                    PrimarySkills[10], SecondarySkills[10][3], 
                                    PrimarySkills[17], SecondarySkills[17][1], 
                                    PrimarySkills[23], SecondarySkills[23][0], SecondarySkills[23][7]};
    }
    /// <summary>
    /// Only initial perks and skills are set for Journeyman.
    /// </summary>
    public static void InitJourneyman(){
       JourneymanInitPerks = new List<Traits> {PerksNames[3][0], PerksNames[2][4]};
       JourneymanSkills = new List<Skills>{PrimarySkills[18], PrimarySkills[10], SecondarySkills[10][3], SecondarySkills[10][2]};
    }
    public static void InitCelebrity(){
       CelebrityInitPerks = new List<Traits>{PerksNames[5][9], PerksNames[5][4], PerksNames[1][3]};
       // The skill list holds a single primary skill with no secondary entries.
       CelebritySkills = new List<Skills> {PrimarySkills[23]};
    }
    /// <summary>
    /// The input is split into consecutive two-character pieces joined by colons, so a
    /// six-character input gives three pieces and two colons. With an odd length the last character
    /// is dropped, because Length / 2 rounds down, and an empty string yields an empty result.
    /// </summary>
    private static string FormatMacAddress(string rawMac){
        return string.Join(":", Enumerable.Range(0, rawMac.Length / 2).Select(i => rawMac.Substring(i * 2, 2)));
    }
    public static void InitGlobal(){
        // Clearing first keeps repeated calls from stacking duplicate entries onto the slot list.
        Head.Clear();
        // The "NONE" placeholder goes in before any real armor, so it sits at index 0 with every
        // numeric field zero.
        Head.Add(new Armor("NONE", Armor.LOCATION.HELMET, 0, Armor.Categories.ANCIENT, Armor.PROTECTION.LIGHT, 0,0,0,0, 0, "", ""));
        // Entries follow in ancient, modern, future order, so each armor's index depends on the
        // sizes of the lists added before it.
        Head.AddRange(Head_Ancient_Arm);
        Head.AddRange(Head_Modern_Arm);
        Head.AddRange(Head_Future_Arm);
        Torso.Clear();
        Torso.Add(new Armor("NONE", Armor.LOCATION.TORSO, 0, Armor.Categories.ANCIENT, Armor.PROTECTION.LIGHT, 0,0,0,0, 0, "", ""));
        Torso.AddRange(Torso_Ancient_Arm);
        Torso.AddRange(Torso_Modern_Arm);
        Torso.AddRange(Torso_Future_Arm);
        ArmLeg.Clear();
        ArmLeg.Add(new Armor("NONE", Armor.LOCATION.ARMSLEGS, 0, Armor.Categories.ANCIENT, Armor.PROTECTION.LIGHT, 0,0,0,0, 0, "", ""));
        ArmLeg.AddRange(ArmLeg_Ancient_Arm);
        ArmLeg.AddRange(ArmLeg_Modern_Arm);
        ArmLeg.AddRange(ArmLeg_Future_Arm);
        // The selection cursors are reset: the attribute index starts at 6, and background and
        // species start at their first entry.
        attributeIndex = 6;
        backgroundIndex = 0;
        speciesIndex = 0;
        InitBackgrounds();
        InitPrimRanged();
        InitModernRanged();
        InitFutureRanged();
        // InitGear runs last and indexes straight into Equipment, so Equipment must already be
        // populated by this point.
        InitGear();
    }
    /// <summary>
    /// Offsets are added to the stat index before the lookup, so the sum must stay within 0 to 9 or
    /// GetDICEValue throws.
    /// </summary>
    public static int CalculateMP(Species spec,Background back, int INToffset, int INSoffset){
        //the mp formula uses the higher of INT and INS
        if((spec.INT + INToffset >= spec.INS+INSoffset)){
            // Ties go to INT because the test is >=. For example, with INT 4 and offset 0,
            // GetDICEValue(4) is 8, so MP is 16 plus the background's MPValue.
            if(back != null) return GetDICEValue(spec.INT+INToffset)*2 + back.MPValue;
            else return GetDICEValue(spec.INT+INToffset)*2; //magicians are the exception
        }else{
            // INS is used only when its adjusted index is strictly greater than INT's.
            if(back != null) return GetDICEValue(spec.INS+INSoffset)*2 + back.MPValue;
            else return GetDICEValue(spec.INS+INSoffset)*2; //magicians are the exception
        }
    }

    public static int CalculateLP(Species spec,Background back, int INSoffset, int FORoffset){
        int lifePoints = 0;
        // Equals is an exact, case-sensitive match, so only the name "Clockwork" gets the fixed
        // value.
        if(spec.SpeciesName.Equals("Clockwork")){ //clockwork exception
            // The fixed 5 ignores both offsets, but the background's LPValue is still added below.
            lifePoints = 5;
        }else{
            // With INS 3 and FOR 2 the lookups give 6 and 4, so lifePoints is (6+4)*2 = 20.
            lifePoints = (GetDICEValue(spec.INS+INSoffset) + GetDICEValue(spec.FOR+FORoffset))*2;
        }
        // A null background adds no bonus rather than failing.
        if(back != null) return lifePoints+back.LPValue;
        else return lifePoints;
    }
    public static int CalculateSP(Species spec,Background back, int STRoffset, int FORoffset){
        int structurePoints = 0;
        //formulate was changed from "(STR + FOR)*2+background.SPvalue + SDC"
        if(spec.SpeciesName.Equals("Clockwork")){ //clockwork exception
            // Clockwork gets 30 whatever the STR and FOR offsets are, and SPValue still applies
            // below.
            structurePoints = 30;
        }else{
            // With STR 5 and FOR 4 the lookups give 10 and 8, so the result is (10+8)*2 = 36.
            structurePoints = (GetDICEValue(spec.STR+STRoffset) + GetDICEValue(spec.FOR+FORoffset))*2;
        }
        if(back != null) return structurePoints+back.SPValue;
        else return structurePoints;
    }
    //hands back the appropriate stat value for a stat index
    //2,3,4,6,8,10,12,13,14,15
    public static int GetDICEValue(int index){
        // The table has ten entries, so valid indexes run from 0 to 9, and any other index throws
        // IndexOutOfRangeException.
        int[] dice = {2,3,4,6,8,10,12,13,14,15};
        // For example, index 3 returns 6 and index 9 returns 15.
        return dice[index];
    }
    /// <summary>
    /// Each kit is a new list whose items are picked from Equipment by position, so Equipment needs
    /// at least 53 entries, since index 52 is the highest used.
    /// </summary>
    public static void InitGear(){
        BasicAdventurer = new List<Gear>{Equipment[43], Equipment[11], Equipment[44], Equipment[6], Equipment[7], Equipment[8], Equipment[9],
                                        Equipment[52], Equipment[45], Equipment[46], Equipment[47], Equipment[48], Equipment[49], Equipment[50], Equipment[51]};
        // Equipment[6] through Equipment[9] appear both here and in BasicAdventurer.
        OffGridSurvival = new List<Gear>{Equipment[0], Equipment[1], Equipment[2], Equipment[3], Equipment[4], Equipment[5], 
                                        Equipment[6], Equipment[7], Equipment[8], Equipment[9], Equipment[10], Equipment[11],Equipment[12],
                                        Equipment[13], Equipment[14]};
        UrbanSurvival = new List<Gear>{Equipment[11], Equipment[10], Equipment[1], Equipment[7], Equipment[16], Equipment[6],
                                        Equipment[2], Equipment[8], Equipment[4], 
                                        Equipment[18], Equipment[19], Equipment[20], Equipment[21], Equipment[22], Equipment[15]};
        // Equipment[22] also appears in UrbanSurvival and ComputerGuy.
        MedicBag = new List<Gear>{Equipment[23], Equipment[24], Equipment[25], Equipment[26], Equipment[27], Equipment[28], Equipment[29], Equipment[30], Equipment[31], Equipment[22], Equipment[42]};

        ComputerGuy = new List<Gear>{Equipment[32], Equipment[33], Equipment[34], Equipment[35], Equipment[36], Equipment[37], Equipment[38], Equipment[39], Equipment[40], Equipment[41], Equipment[22]};
    }
}
