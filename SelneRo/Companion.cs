/*
 * Holds one companion's data: its creature stats, an optional portrait image, and its lists of
 * weapons, skills, flaws and perks.
 */
using System.Drawing;

namespace SelneRo
{
    public class Companion
    {
        public Creature Creature { get; set; }
        public Image? charImage { get; set; }
        public List<Weapons> Weapons { get; set; }
        public List<Skills> Skills { get; set; }
        public List<Traits> Flaws { get; set; }
        public List<Traits> Perks { get; set; }


        public Companion()
        {
            
        }
    }
}
