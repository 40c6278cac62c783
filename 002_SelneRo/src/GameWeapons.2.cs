using System.Collections.Generic;

namespace SelneRo
{
    public class GameWeapons
    {
        public GameWeapons() 
        {
            MeleeWeapons = new List<Melee>();
            ThrownWeapons = new List<Thrown>();
            RangedWeapons = new List<Ranged>();
        }
        public List<Melee> MeleeWeapons { get; set; }
        public List<Thrown> ThrownWeapons { get; set; }
        public List<Ranged> RangedWeapons { get; set; }
    }
}
