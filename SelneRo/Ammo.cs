/*
 * Holds one ammunition type's stats and its list of damage entries, which DamageString joins into
 * a single display string.
 */
namespace SelneRo;

public class Ammo
{
    public Ammo() { }
    public Ammo(string name, int damageModifier, string specialEffect)
    {
        Name = name;
        DamageModifier = damageModifier;
        SpecialEffect = specialEffect;
    }
    public int Critical { get; set; }
    public int Bonus { get; set; }
    public List<Damage> damage { get; set; }
    public DAMAGETYPE Type { get; set; }
    public string Name { get; set; }
    public int DamageModifier { get; set; }
    public string SpecialEffect { get; set; }
    public int FSR { get; set; }
    /// <summary>
    /// Joins each entry's text with "/ " and then trims the trailing separator. For example,
    /// entries returning "A" and "B" give "A/ B". A null damage list throws.
    /// </summary>
    public string DamageString()
    {
        string str = "";
        foreach (var item in damage)
        {
            str += item.GetString() + "/ ";
        }
        return str.TrimEnd('/', ' ');
    }
}
