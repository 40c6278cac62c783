/*
 * Groups the game's weapons into three lists by kind, melee, thrown and ranged, each created empty
 * by the constructor so callers can add to them at once.
 */
using System.Collections.Generic;

namespace SelneRo {
    public class GameWeapons {
        public List<Melee> MeleeWeapons { get; set; }
        public List<Thrown> ThrownWeapons { get; set; }
        public List<Ranged> RangedWeapons { get; set; }

        public GameWeapons() { 
            MeleeWeapons = new List<Melee>();
            ThrownWeapons = new List<Thrown>();
            RangedWeapons = new List<Ranged>();
        }
    }
}
