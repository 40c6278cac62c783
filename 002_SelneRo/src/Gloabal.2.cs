using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Image = System.Drawing.Image;
using Rectangle = System.Drawing.Rectangle;
using iText.Kernel.Pdf;
using iText.Forms;
using iText.Forms.Fields;
using System.IO;
using iText.Kernel.Pdf.Canvas;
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
    /// Perks and skills are picked by position in PerksNames and the skill tables, so reordering
    /// those tables changes what every preset grants.
    /// </summary>
    public static void InitMage(){
       MageInitPerks = new List<Traits> {PerksNames[4][22]};
       MageBaclPerks = new List<Traits>{PerksNames[4][4], PerksNames[4][13], PerksNames[4][12], 
                                    PerksNames[4][19], PerksNames[4][0], PerksNames[4][1]};
       MageSkills = new List<Skills>{PrimarySkills[6], SecondarySkills[6][1]};
    }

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
       WitchSkills = new List<Skills>{PrimarySkills[6], SecondarySkills[6][1], PrimarySkills[23], SecondarySkills[23][3]};
    }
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
       PoliceBaclPerks = new List<Traits>{PerksNames[3][38], PerksNames[3][4], PerksNames[3][18], PerksNames[2][16],
                                          PerksNames[3][35], PerksNames[3][21], PerksNames[3][0], PerksNames[5][8],
                                          PerksNames[3][23],PerksNames[3][46], PerksNames[3][48], PerksNames[3][47],
                                          PerksNames[3][6], PerksNames[3][44]};
       // Each secondary follows its own primary, because the sheet export writes a secondary under
       // the nearest primary before it.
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
    public static void InitIllusionist(){
       IllusionistBaclPerks = new List<Traits>{PerksNames[2][19], PerksNames[2][1], PerksNames[2][6], PerksNames[2][9],
                                    PerksNames[6][0], PerksNames[3][0], PerksNames[2][17], PerksNames[5][11]};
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
    public static void InitJourneyman(){
       JourneymanInitPerks = new List<Traits> {PerksNames[3][0], PerksNames[2][4]};
       JourneymanSkills = new List<Skills>{PrimarySkills[18], PrimarySkills[10], SecondarySkills[10][3], SecondarySkills[10][2]};
    }
    public static void InitCelebrity(){
       CelebrityInitPerks = new List<Traits>{PerksNames[5][9], PerksNames[5][4], PerksNames[1][3]};
       CelebritySkills = new List<Skills> {PrimarySkills[23]};
    }
    /// <summary>
    /// Splits the string into two-character groups joined by colons, so six characters give three
    /// groups. With an odd length the last character is dropped, and an empty string gives an empty
    /// result.
    /// </summary>
    private static string FormatMacAddress(string rawMac){
        return string.Join(":", Enumerable.Range(0, rawMac.Length / 2).Select(i => rawMac.Substring(i * 2, 2)));
    }
    /// <summary>
    /// Each location list is cleared and rebuilt with a "NONE" piece at index 0, so index 0 means
    /// no armor and repeated calls do not duplicate entries. Ancient, modern and future armor
    /// follow in that order, so later indices depend on the sizes of the earlier lists.
    /// </summary>
    public static void InitGlobal(){
        Head.Clear();
        Head.Add(new Armor("NONE", Armor.LOCATION.HELMET, 0, Armor.Categories.ANCIENT, Armor.PROTECTION.LIGHT, 0,0,0,0, 0, "", ""));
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
        attributeIndex = 6;
        backgroundIndex = 0;
        speciesIndex = 0;
        InitBackgrounds();
        InitPrimRanged();
        InitGear();
    }
    /// <summary>
    /// Offsets are added to the attribute indices before the lookup, so each sum must stay within 0
    /// to 9. On a tie INT is used, which gives the same value. For example, INT 5 and INS 3 give
    /// 10*2 = 20, plus MPValue when a background is given.
    /// </summary>
    public static int CalculateMP(Species spec,Background back, int INToffset, int INSoffset){
        //the mp formula uses the higher of INT and INS
        if((spec.INT + INToffset >= spec.INS+INSoffset)){
            if(back != null) return GetDICEValue(spec.INT+INToffset)*2 + back.MPValue;
            else return GetDICEValue(spec.INT+INToffset)*2; //magicians are the exception
        }else{
            if(back != null) return GetDICEValue(spec.INS+INSoffset)*2 + back.MPValue;
            else return GetDICEValue(spec.INS+INSoffset)*2; //magicians are the exception
        }
    }

    /// <summary>
    /// Clockwork gets a flat 5 regardless of attributes, and other species get (INS die + FOR
    /// die)*2. For example, INS 4 and FOR 3 give (8+6)*2 = 28. A null background adds nothing.
    /// </summary>
    public static int CalculateLP(Species spec,Background back, int INSoffset, int FORoffset){
        int temp = 0;
        if(spec.SpeciesName.Equals("Clockwork")){ //clockwork exception
            temp = 5;
        }else{
            temp = (GetDICEValue(spec.INS+INSoffset) + GetDICEValue(spec.FOR+FORoffset))*2;
        }
        if(back != null) return temp+back.LPValue;
        else return temp;
    }
    /// <summary>
    /// Clockwork gets a flat 30, and other species get (STR die + FOR die)*2. For example, STR 6
    /// and FOR 2 give (12+4)*2 = 32, plus SPValue when a background is given.
    /// </summary>
    public static int CalculateSP(Species spec,Background back, int STRoffset, int FORoffset){
        int temp = 0;
        //formulate was changed from "(STR + FOR)*2+background.SPvalue + SDC"
        if(spec.SpeciesName.Equals("Clockwork")){ //clockwork exception
            temp = 30;
        }else{
            temp = (GetDICEValue(spec.STR+STRoffset) + GetDICEValue(spec.FOR+FORoffset))*2;
        }
        if(back != null) return temp+back.SPValue;
        else return temp;
    }
    //hands back the appropriate stat value for a stat index
    //2,3,4,6,8,10,12,13,14,15
    public static int GetDICEValue(int index){
        // Attribute values are indices into this table and are valid only from 0 to 9. Anything
        // else throws IndexOutOfRangeException. For example, index 4 gives 8.
        int[] dice = {2,3,4,6,8,10,12,13,14,15};
        return dice[index];
    }
    /// <summary>
    /// Kits pick items by position in Equipment, which needs at least 53 entries. Several items,
    /// such as Equipment[22], appear in more than one kit.
    /// </summary>
    public static void InitGear(){
        BasicAdventurer = new List<Gear>{Equipment[43], Equipment[11], Equipment[44], Equipment[6], Equipment[7], Equipment[8], Equipment[9],
                                        Equipment[52], Equipment[45], Equipment[46], Equipment[47], Equipment[48], Equipment[49], Equipment[50], Equipment[51]};
        OffGridSurvival = new List<Gear>{Equipment[0], Equipment[1], Equipment[2], Equipment[3], Equipment[4], Equipment[5], 
                                        Equipment[6], Equipment[7], Equipment[8], Equipment[9], Equipment[10], Equipment[11],Equipment[12],
                                        Equipment[13], Equipment[14]};
        UrbanSurvival = new List<Gear>{Equipment[11], Equipment[10], Equipment[1], Equipment[7], Equipment[16], Equipment[6],
                                        Equipment[2], Equipment[8], Equipment[4], 
                                        Equipment[18], Equipment[19], Equipment[20], Equipment[21], Equipment[22], Equipment[15]};
        MedicBag = new List<Gear>{Equipment[23], Equipment[24], Equipment[25], Equipment[26], Equipment[27], Equipment[28], Equipment[29], Equipment[30], Equipment[31], Equipment[22], Equipment[42]};

        ComputerGuy = new List<Gear>{Equipment[32], Equipment[33], Equipment[34], Equipment[35], Equipment[36], Equipment[37], Equipment[38], Equipment[39], Equipment[40], Equipment[41], Equipment[22]};
    }
    /// <summary>
    /// Returns true when an error occurred and false on success. Every field name used below must
    /// exist in the embedded template.
    /// </summary>
    public static bool CreateAndFillPdf(Character character, string outputPath)
    {
        bool errorFound = false;
        // Read the embedded template as a memory stream
        byte[] pdfBytes = Gloabal.ResourcesHelper.GetEmbeddedPdf();
        string tempImagePath = Path.Combine(Path.GetTempPath(), "tempImage.png");

        MemoryStream inputStream = null;
        try
        {
            inputStream = new MemoryStream(pdfBytes);

            using (PdfWriter writer = new PdfWriter(new FileStream(outputPath, FileMode.Create, FileAccess.Write)))
            {
                using (PdfDocument pdf = new PdfDocument(new PdfReader(inputStream), writer))
                {
                    PdfAcroForm form = PdfAcroForm.GetAcroForm(pdf, true);
                    form.GetField("Name").SetValue(character.CHarName);
                    // ToString("0.0") uses the current culture, so the decimal separator may be a
                    // comma. A height of 5.83 becomes "5.8ft".
                    form.GetField("Height").SetValue(character.Height.ToString("0.0")+"ft");
                    form.GetField("Weight").SetValue(character.Weight.ToString("0.0")+"lbs");
                    form.GetField("Age").SetValue(character.Age.ToString());
                    form.GetField("Player Name").SetValue(character.PlayerName);
                    form.GetField("Species").SetValue(character.SpeciesName);
                    form.GetField("Skin Color").SetValue(character.Skin);
                    form.GetField("Hair Color").SetValue(character.Hair);
                    form.GetField("Eye Color").SetValue(character.Eye);
                    form.GetField("STR").SetValue(character.GetDICE(Skills.AttType.STR));
                    form.GetField("AGI").SetValue(character.GetDICE(Skills.AttType.AGI));
                    form.GetField("FOR").SetValue(character.GetDICE(Skills.AttType.FOR));
                    form.GetField("INT").SetValue(character.GetDICE(Skills.AttType.INT));
                    form.GetField("CNG").SetValue(character.GetDICE(Skills.AttType.CNG));
                    form.GetField("INS").SetValue(character.GetDICE(Skills.AttType.INS));
                    form.GetField("Background").SetValue(character.Background.BackgroundName);
                    form.GetField("Magic Points").SetValue(character.MP.ToString());
                    form.GetField("Life Points").SetValue(character.LP.ToString());
                    form.GetField("Structure Points").SetValue(character.SP.ToString());
                    form.GetField("Attacks per Round").SetValue(character.AttPRnd.ToString());
                    form.GetField("Attack").SetValue(character.Attack.ToString());
                    form.GetField("Defense").SetValue(character.Defense.ToString());
                    form.GetField("Religion/Moral Code/Persona 1").SetValue(character.Religion);
                    form.GetField("Religion/Moral Code/Persona 2").SetValue(character.Alighn);
                    form.GetField("Religion/Moral Code/Persona 3").SetValue(character.Persona);
                    int lineLimit = 35; // Max characters allowed per line
                    int currentIndex = 0;
                    for (int i = 0; i < pdfperks.Length; i++)
                    {
                        string combinedText = "";

                        // Add perks while checking the limit
                        if (currentIndex < character.Perks.Count)
                        {
                            combinedText = character.Perks[currentIndex].Name;
                            currentIndex++;
                        }

                        // Try to add more perks as long as we are within the limit
                        while (currentIndex < character.Perks.Count && (combinedText.Length + character.Perks[currentIndex].Name.Length + 3) <= lineLimit)
                        {
                            combinedText += " | " + character.Perks[currentIndex].Name;
                            currentIndex++;
                        }

                        // Assign the combined perks to the field
                        form.GetField(pdfperks[i]).SetValue(combinedText);
                    }
                    // This loop must run after the packing loop, because that loop writes a value,
                    // possibly empty, into every perk field and would otherwise erase these
                    // entries. Background perks start at the field whose index equals Perks.Count,
                    // which counts perks rather than packed lines. They stop when the fields run
                    // out.
                    for (int i = character.Perks.Count; i < pdfperks.Length; i++)
                    {
                        if(character.BPerks.Count > (i - character.Perks.Count))
                            form.GetField(pdfperks[i]).SetValue(character.BPerks[i - character.Perks.Count].Name);
                    }
                    // Flaws beyond the number of flaw fields are not written, and fields without a
                    // flaw keep their template value.
                    for (int i = 0; i < pdfflaws.Length; i++)
                    {
                        if(character.Flaws.Count > i)
                            form.GetField(pdfflaws[i]).SetValue(character.Flaws[i].Name);
                    }
                    currentIndex = 0;
                    // Species perks are packed into their own fields the same way, with the same
                    // 35-character limit. currentIndex is reset so packing starts from the first
                    // species perk.
                    for (int i = 0; i < pdfspecperks.Length; i++)
                    {
                        string combinedText = "";

                        // Add perks while checking the limit
                        if (currentIndex < character.Species.Perks.Count)
                        {
                            combinedText = character.Species.Perks[currentIndex].Name;
                            currentIndex++;
                        }

                        // Try to add more perks as long as we are within the limit
                        while (currentIndex < character.Species.Perks.Count && (combinedText.Length + character.Species.Perks[currentIndex].Name.Length + 3) <= lineLimit)
                        {
                            combinedText += " | " + character.Species.Perks[currentIndex].Name;
                            currentIndex++;
                        }
                        // Assign the combined perks to the field
                        form.GetField(pdfspecperks[i]).SetValue(combinedText);
                    }
                    for (int i = 0; i < pdfspecflaws.Length; i++)
                    {
                        if(character.Species.Flaws.Count > i)
                            form.GetField(pdfspecflaws[i]).SetValue(character.Species.Flaws[i].Name);
                    }
                    // Only the exact string "None" suppresses the element. Any other value,
                    // including a different casing, is written.
                    if(character.MagicElement != "None")
                        form.GetField("Element").SetValue(character.MagicElement);
                    form.GetField("Financial Stability").SetValue("+"+character.GetFSR(0));
                    if (!character.NoPic)
                    {
                        using (FileStream fs = new FileStream(tempImagePath, FileMode.Create))
                        {
                            character.charImage.Save(fs, System.Drawing.Imaging.ImageFormat.Png);
                        }
                        // Embed the image into the PDF form and fit it to the field's dimensions
                        if (form.GetField("Player Image") is PdfButtonFormField playerImageField)
                        {
                            playerImageField.SetImage(tempImagePath);
                        }
                    }
                    // The table is keyed by total SP. Item1 goes to both arms, Item2 to both legs
                    // and Item3 to the head, while the torso gets the full SP. An SP missing from
                    // the table leaves all six location fields blank.
                    if (character.spLookup.TryGetValue(character.SP, out var values))
                    {
                        form.GetField("Head").SetValue(values.Item3.ToString());
                        form.GetField("Right Arm").SetValue(values.Item1.ToString());
                        form.GetField("Left Arm").SetValue(values.Item1.ToString());
                        form.GetField("Right Leg").SetValue(values.Item2.ToString());
                        form.GetField("Left Leg").SetValue(values.Item2.ToString());
                        form.GetField("Torso").SetValue(character.SP.ToString());
                    }
                    form.GetField("Armor Type").SetValue(character.helmet.Name+" /"+character.Torso.Name + " /"+ character.Arms.Name);
                    form.GetField("Head S.P").SetValue(character.helmet.SP.ToString());
                    form.GetField("Head Rating").SetValue(character.helmet.RATING());
                    form.GetField("Head Slash").SetValue(character.helmet.Slash.ToString());
                    form.GetField("Head Pierce").SetValue(character.helmet.Pierce.ToString());
                    form.GetField("Head Bludgeon").SetValue(character.helmet.Bludg.ToString());
                    form.GetField("Head Magic").SetValue(character.helmet.MagEnergy.ToString());
                    form.GetField("Torso S.P").SetValue(character.Torso.SP.ToString());
                    form.GetField("Torso Rating").SetValue(character.Torso.RATING());
                    form.GetField("Torso Slash").SetValue(character.Torso.Slash.ToString());
                    form.GetField("Torso Pierce").SetValue(character.Torso.Pierce.ToString());
                    form.GetField("Torso Bludgeon").SetValue(character.Torso.Bludg.ToString());
                    form.GetField("Torso Magic").SetValue(character.Torso.MagEnergy.ToString());
                    form.GetField("Arms/Legs S.P").SetValue(character.Arms.SP.ToString());
                    form.GetField("Arms/Legs Rating").SetValue(character.Arms.RATING());
                    form.GetField("Arms/Legs Slash").SetValue(character.Arms.Slash.ToString());
                    form.GetField("Arms/Legs Pierce").SetValue(character.Arms.Pierce.ToString());
                    form.GetField("Arms/Legs Bludgeon").SetValue(character.Arms.Bludg.ToString());
                    form.GetField("Arms/Legs Magic").SetValue(character.Arms.MagEnergy.ToString());
                    form.GetField("Base Intimidate").SetValue(character.Intimidate.ToString());
                    form.GetField("Base Persuade").SetValue(character.Persuade.ToString());
                    string gear = "Gear ";
                    int c = 1;
                    // Gear fields run "Gear 1" to "Gear 8" and then "Gear 10" to "Gear 18". "Gear
                    // 9" is never filled, so at most 17 items are written and the rest are
                    // dropped.
                    foreach (Gear equip in character.Equipment){
                        form.GetField(gear+c.ToString()).SetValue(equip.Name);
                        c++;
                        if(c == 9) c++;
                        if(c>18) break;
                    }
                    string[] alpalpha = {"a","b","c","d","e"};
                    string skillPre = "Skill ";
                    string specPre = "Specialization ";
                    string percentPre = "% ";
                    int SkillNum = 0;
                    int SpecNum = 1;
                    int SkillLimit = 12;
                    int SpecLimit = 4;
                
                // Skills must come as a primary followed by its secondaries, since each secondary
                // is written under the most recent primary. The overflow check runs before
                // SkillNum is raised, so a 13th primary still lands in "Skill 13". The primary
                // after that ends the loop, and every later skill is skipped.
                for(int i = 0; i<character.Skills.Count;i++){
                    if(character.Skills[i].skillType == Skills.SkillType.Primary){
                        SpecNum = 1;
                        if(SkillNum > SkillLimit){
                            break;
                        }else{
                            SkillNum++;
                            form.GetField(skillPre+SkillNum.ToString()).SetValue(character.Skills[i].Name);
                            form.GetField(percentPre+SkillNum.ToString()+alpalpha[0]).SetValue(character.Skills[i].Percentage.ToString());
                        }
                    }else if((character.Skills[i].skillType == Skills.SkillType.Secondary) && SpecNum <= SpecLimit){
                        
                            form.GetField(specPre+SkillNum.ToString()+"-"+SpecNum.ToString()).SetValue(character.Skills[i].Name);
                            form.GetField(percentPre+SkillNum.ToString()+alpalpha[SpecNum]).SetValue(character.Skills[i].Percentage.ToString());
                            SpecNum++;
                        
                    }
                }
                string bdSpellName = "Spell Name ";
                string bdSpellEffect = "Spell Effect ";
                string bdSpellDamage = "Spell Damage ";
                string bdSpellCost = "Spell Cost ";
                string bdSpellNotes = "Spell Notes ";
                int diff = 0;
                int emp = 0;
                // Background spells fill the first rows, and diff ends equal to BMagics.Count, so
                // chosen spells continue the numbering after them. For example, 2 background
                // spells and 3 chosen spells fill rows 1 to 5.
                for(;emp<character.BMagics.Count;emp++){
                    form.GetField(bdSpellName+(emp+1).ToString()).SetValue(character.BMagics[emp].Name+" -PG "+ character.BMagics[emp].PowerGrade.ToString());
                    form.GetField(bdSpellEffect+(emp+1).ToString()).SetValue(character.BMagics[emp].Effect);
                    form.GetField(bdSpellDamage+(emp+1).ToString()).SetValue(character.BMagics[emp].Damage);
                    form.GetField(bdSpellCost+(emp+1).ToString()).SetValue(character.BMagics[emp].SpellCost().ToString());
                    form.GetField(bdSpellNotes+(emp+1).ToString()).SetValue(character.BMagics[emp].Notes);
                    diff++;
                }
                for(int i = diff; i < character.Magics.Count+diff;i++){
                    form.GetField(bdSpellName+(i+1).ToString()).SetValue(character.Magics[i-diff].Name +" -PG "+ character.Magics[i-diff].PowerGrade.ToString());
                    form.GetField(bdSpellEffect+(i+1).ToString()).SetValue(character.Magics[i-diff].Effect);
                    form.GetField(bdSpellDamage+(i+1).ToString()).SetValue(character.Magics[i-diff].Damage);
                    form.GetField(bdSpellCost+(i+1).ToString()).SetValue(character.Magics[i-diff].SpellCost().ToString());
                    form.GetField(bdSpellNotes+(i+1).ToString()).SetValue(character.Magics[i-diff].Notes);
                }
                for (int i = 0; i < character.weapons.Count; i++)
                {
                    // Row numbers follow the weapon's position in the list. A weapon of none of
                    // the three types leaves its row blank, and the next weapon still takes the
                    // following number.
                    if (character.weapons[i] is Melee)
                    {
                        Melee melee = (Melee)character.weapons[i];
                        form.GetField("Weapon " + (i + 1)).SetValue(melee.Name);
                        form.GetField("Range " + (i + 1)).SetValue("Melee");
                        form.GetField("Attack " + (i + 1)).SetValue(melee.Bonus.ToString());
                        form.GetField("Damage " + (i + 1)).SetValue(melee.DamageString());
                        form.GetField("Critical " + (i + 1)).SetValue(melee.Critical.ToString());
                        form.GetField("Damage Type " + (i + 1)).SetValue(melee.DamageTypes());
                    form.GetField("Ammunition " + (i + 1)).SetValue(melee.Description);
                    }
                    else if (character.weapons[i] is Ranged)
                    {
                        Ranged ranged = (Ranged)character.weapons[i];
                        form.GetField("Weapon " + (i + 1)).SetValue(ranged.Name);
                        form.GetField("Range " + (i + 1)).SetValue(ranged.Range.ToString());
                        // Ranged rows show only the first compatible ammunition, so CompatibleAmmo
                        // must hold at least one entry or the indexing throws. InitPrimRanged
                        // decides which ammo comes first.
                        form.GetField("Attack " + (i + 1)).SetValue(ranged.CompatibleAmmo[0].Bonus.ToString());
                        form.GetField("Damage " + (i + 1)).SetValue(ranged.CompatibleAmmo[0].DamageString());
                        form.GetField("Critical " + (i + 1)).SetValue(ranged.CompatibleAmmo[0].Critical.ToString());
                        form.GetField("Damage Type " + (i + 1)).SetValue(ranged.CompatibleAmmo[0].Type.ToString());
                        form.GetField("Ammunition " + (i + 1)).SetValue(ranged.CompatibleAmmo[0].Name);
                    }
                    else if (character.weapons[i] is Thrown)
                    {
                        Thrown thrown = (Thrown)character.weapons[i];
                        form.GetField("Weapon " + (i + 1)).SetValue(thrown.Name);
                        form.GetField("Range " + (i + 1)).SetValue(thrown.Range.ToString());
                        form.GetField("Attack " + (i + 1)).SetValue(thrown.Bonus.ToString());
                        form.GetField("Damage " + (i + 1)).SetValue(thrown.DamageString());
                        form.GetField("Critical " + (i + 1)).SetValue(thrown.Critical.ToString());
                        form.GetField("Damage Type " + (i + 1)).SetValue(thrown.DamageTypes());
                    form.GetField("Ammunition " + (i + 1)).SetValue(thrown.Description);
                    }
                }
                    // Closing here writes out the finished document before the temp image is
                    // deleted and before the file is opened below.
                    pdf.Close();
                        try
                        {
                            File.Delete(tempImagePath);
                        }
                        catch (IOException ex)
                        {
                            Console.WriteLine("Unable to delete temporary file: " + ex.Message);
                        }
        }
            }
            System.Threading.Thread.Sleep(1000);
            // Open the generated PDF
            if (File.Exists(outputPath))
            {
                try
                {
                    // Start the PDF in the default viewer
                    Process.Start(new ProcessStartInfo(outputPath) { UseShellExecute = true });
                }
                catch (Exception)
                {
                }
            }
        }
        catch (IOException ex)
        {
            // This catch must stay above the general one, because C# rejects a specific catch
            // placed after catch (Exception).
            Console.WriteLine("File is in use by another application. Error: " + ex.Message);
            errorFound = true;
        }
        catch (Exception ex)
        {
            Console.WriteLine("Could not open the PDF file. Error: " + ex.Message);
            errorFound = true;
        }
        finally
        {
            // Ensure that the memory stream is disposed to free resources
            inputStream?.Dispose();
        }

        return errorFound;
    }
    
    /// <summary>
    /// The first ammo in each list is the one the character sheet prints for that weapon.
    /// PrimativeRanged needs at least 11 entries and PrimativeAmmo at least 15.
    /// </summary>
    public static void InitPrimRanged(){
        PrimativeRanged[0].CompatibleAmmo = new List<Ammo>{PrimativeAmmo[0],PrimativeAmmo[1],PrimativeAmmo[2],PrimativeAmmo[9],PrimativeAmmo[10]};
        PrimativeRanged[1].CompatibleAmmo = new List<Ammo>{PrimativeAmmo[0],PrimativeAmmo[1],PrimativeAmmo[2],PrimativeAmmo[9],PrimativeAmmo[10]};
        PrimativeRanged[2].CompatibleAmmo = new List<Ammo>{PrimativeAmmo[0],PrimativeAmmo[1],PrimativeAmmo[2],PrimativeAmmo[9],PrimativeAmmo[10]};
        PrimativeRanged[3].CompatibleAmmo = new List<Ammo>{PrimativeAmmo[0],PrimativeAmmo[1],PrimativeAmmo[2],PrimativeAmmo[9],PrimativeAmmo[10]};
        PrimativeRanged[4].CompatibleAmmo = new List<Ammo>{PrimativeAmmo[0],PrimativeAmmo[1],PrimativeAmmo[2],PrimativeAmmo[9],PrimativeAmmo[10], PrimativeAmmo[14]};
        PrimativeRanged[5].CompatibleAmmo = new List<Ammo>{PrimativeAmmo[4],PrimativeAmmo[5],PrimativeAmmo[6]};
        PrimativeRanged[6].CompatibleAmmo = new List<Ammo>{PrimativeAmmo[7]};
        PrimativeRanged[7].CompatibleAmmo = new List<Ammo>{PrimativeAmmo[3]};
        PrimativeRanged[8].CompatibleAmmo = new List<Ammo>{PrimativeAmmo[8],PrimativeAmmo[11]};
        PrimativeRanged[9].CompatibleAmmo = new List<Ammo>{PrimativeAmmo[8],PrimativeAmmo[11]};
        PrimativeRanged[10].CompatibleAmmo = new List<Ammo>{PrimativeAmmo[12],PrimativeAmmo[13]};
    }
}
