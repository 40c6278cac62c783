namespace SelneRo
{
    /// <summary>
    /// The base of every weapon: Melee, Ranged and Explosive.
    /// </summary>
    public class Weapons
    {
        public string Name { get; set; }
        public string Description { get; set; }
    }

    /// <summary>
    /// A modification fitted to a ranged weapon.
    /// </summary>
    public class WeaponMod
    {
    }

    /// <summary>
    /// The kinds of damage, as the armour pieces resist them.
    /// </summary>
    public enum DAMAGETYPE
    {
        SLASH,
        PIERCE,
        BLUDGEON,
        MAGIC
    }
}
