/*
 * Holds a character background: its name variants, image, base combat and resource numbers, skill
 * and perk counts, and its trait, skill and spell lists. The constructor stores the values as
 * given and picks the first name, since ChosenNameIndex is still 0 at that point. BackName later
 * switches the displayed name. PickSecondary is a plain pair of ints carried along unchanged.
 */
using System.Drawing;
using System.Numerics;

namespace SelneRo;
public class Background
{
    public Background() { }
    /// <summary>
    /// An empty names list throws on the name lookup. The perk lists cross over: Iperks is stored
    /// in BPerks and Bperks in Perks. Flaws, skills, spells and PickSecondary stay null when their
    /// defaults are used.
    /// </summary>
    public Background(List<String> names, Bitmap pic, int lpValue, int spValue, int attpRnd, int mpValue, int attack, int def, int finance,
        int perks, int flaws, int back, int prime, int sec, int mag, List<Traits> Iperks, List<Traits> Bperks, string description, 
        List<Traits>? BFlaws = null, List<Skills>? iSkills = null, PickSecondary pickSecondary = null, int NfBackSpells = 0, List<magic>? Bspells = null)
    {
        this.Names = names;
        this.BackgroundName = names[ChosenNameIndex];
        this.charImage = pic;
        this.LPValue = lpValue;
        this.SPValue = spValue;
        this.AttackPerRound = attpRnd;
        this.MPValue = mpValue;
        this.Attack = attack;
        Defense = def;
        Finacial = finance;
        PerksNum = perks;
        FlawsNum = flaws;
        BackgroundPerks = back;
        PrimarySkills = prime;
        SecondarySkills = sec;
        MagicNum = mag;
        Perks = Bperks;
        Flaws = BFlaws;
        BPerks = Iperks;
        ISkills = iSkills;
        this.Description = description;
        this.BMagics = Bspells;
        this.NumofBackSpellsList = NfBackSpells;
        this.Picksecondary = pickSecondary;
    }
    public string BackgroundName { get; set; }
    public int LPValue { get; set; }
    public int SPValue { get; set; }
    public int AttackPerRound { get; set; }
    public int MPValue { get; set; }
    public int Attack { get; set; }
    public int Defense { get; set; }
    public int Finacial { get; set; }
    public int PerksNum { get; set; }
    public int FlawsNum { get; set; }
    public int BackgroundPerks { get; set; }
    public int PrimarySkills { get; set; }
    public int SecondarySkills { get; set; }
    public int MagicNum { get; set; }
    public List<Traits> Perks { get; set; }
    public List<Traits> BPerks { get; set; }
    public List<Traits> Flaws { get; set; }
    public List<Skills> ISkills { get; set; }
    public Bitmap charImage { get; set; }
    public string Description { get; set; }
    public List<string> Names { get; set; }
    public List<magic> BMagics { get; set; }
    public PickSecondary Picksecondary { get; set; }
    public int NumofBackSpellsList { get; set; }
    /// <summary>
    /// Index into Names of the displayed name; it is 0 until BackName changes it.
    /// </summary>
    public int ChosenNameIndex;
    /// <summary>
    /// Sets the index before reading Names, so an out-of-range index throws but leaves
    /// ChosenNameIndex already changed.
    /// </summary>
    public string BackName(int index)
    {
        this.ChosenNameIndex = index;
        this.BackgroundName = Names[index];
        return Names[index];
    }
    public class PickSecondary
    {
        public PickSecondary(int how, int index) 
        {
            HowMany = how;
            PrimaryIndex = index;
        }
        public int HowMany { get; set; }
        public int PrimaryIndex { get; set; }
    }
}
