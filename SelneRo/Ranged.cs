/*
 * Extends Weapons with a mod, Range, NumFired and a list of ammunition the weapon accepts.
 */
using System;
using System.Collections.Generic;

namespace SelneRo
{
    public class Ranged : Weapons
    {
        public Ranged()
        {
            // Starts with an empty list so AddCompatibleAmmo can append straight away.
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
