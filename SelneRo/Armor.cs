/*
 * Describes one armor piece: its location, category, protection class, per-damage-kind values and
 * optional bonus, plus RATING, which turns category and protection into a short code. The long
 * constructor fills body armor values. The short constructor always places the piece in the SHIELD
 * slot and sets Bonus instead. The per-damage values and text fields keep their defaults there.
 */
namespace SelneRo;
public class Armor
{
    public Armor()
    {

    }
    public Armor(string name, LOCATION loc, int fsr, Categories cat, PROTECTION prot, int sp,
        int slash, int pierce, int bludg, int magen, string special, string desc)
    {
        Name = name;
        lOCATION = loc;
        FSR = fsr;
        Cat = cat;
        Prot = prot;
        Description = desc;
        Special = special;
        SP = sp;
        Slash = slash;
        Pierce = pierce;
        Bludg = bludg;
        MagEnergy = magen;
    }
    public Armor(string name, int fsr, Categories cat, PROTECTION prot, int sp, int bonus)
    {
        Name = name;
        lOCATION = LOCATION.SHIELD;
        FSR = fsr;
        Cat = cat;
        Prot = prot;
        SP = sp;
        Bonus = bonus;
    }
    public string Name { get; set; }
    public int FSR { get; set; }
    public int SP { get; set; }
    public LOCATION lOCATION { get; set; }
    public Categories Cat { get; set; }
    public PROTECTION Prot { get; set; }
    public string Description { get; set; }
    public int Slash { get; set; }
    public int Pierce { get; set; }
    public int Bludg { get; set; }
    public int MagEnergy { get; set; }
    public string Special { get; set; }
    public int Bonus { get; set; }
    /// <summary>
    /// Appends a category letter and then a protection letter, so MODERN with HEAVY gives "MH". A
    /// value outside the listed cases adds nothing for its part, so the result can be one letter or
    /// empty.
    /// </summary>
    public string RATING()
    {
        string rate = "";
        switch (Cat)
        {

            case Categories.ANCIENT:
                rate = "A";
                break;
            case Categories.IMPROVISED:
                rate = "I";
                break;
            case Categories.MODERN:
                rate = "M";
                break;
            case Categories.FUTURE:
                rate = "F";
                break;
        }
        switch (Prot)
        {

            case PROTECTION.LIGHT:
                rate += "L";
                break;
            case PROTECTION.MEDIUM:
                rate += "M";
                break;
            case PROTECTION.HEAVY:
                rate += "H";
                break;
        }
        return rate;
    }
    public enum LOCATION
    {
        HELMET,
        TORSO,
        ARMSLEGS,
        SHIELD
    }
    public enum Categories
    {
        IMPROVISED,
        ANCIENT,
        MODERN,
        FUTURE
    }
    public enum PROTECTION
    {
        LIGHT,
        MEDIUM,
        HEAVY
    }
}
