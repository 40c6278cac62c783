using System.Collections.Generic;

namespace SelneRo
{
    /// <summary>
    ///     Wrapper class for a realized RangedWeapon
    /// </summary>
    public class Ranged : Weapons
    {

        /// <summary>
        /// Starts empty so AddCompatibleAmmo can append without a null check; assigning null
        /// through the setter undoes that.
        /// </summary>
        public Ranged()
        {
            CompatibleAmmo = new List<Ammo>();
        }

        public WeaponMod mod { get; set; }
        public int Range { get; set; }
        public int NumFired { get; set; }

        public List<Ammo> CompatibleAmmo { get; set; }

        public void AddCompatibleAmmo(Ammo ammo)
        {
            CompatibleAmmo.Add(ammo);

        }
    }
}
