using System.Collections.Generic;
using System.Drawing;

namespace SelneRo
{
    /// <summary>
    /// One playable species: base attributes, attribute and skill points, age, weight and height
    /// ranges, perks, flaws, and natural armor, gear and weapon.
    /// </summary>
    public class Species
    {
        /// <summary>
        /// Used by the JSON deserializers; it leaves every property at its default, so strings and
        /// lists start null.
        /// </summary>
        public Species()
        {


        }
        /// <summary>
        /// The lists and bitmap are stored by reference, not copied. LPoffset, SpeedMovement, the
        /// armor slots and SpeciesWeapon are not set here and stay 0 or null.
        /// </summary>
        public Species(string speciesName, Bitmap speciesImage, int att, int str, int agi, int fort, int intel, int cng, int ins, int lang, int skill, int minAge, int maxAge, int minWght, int maxWght, float minHght, float maxHght,List<Traits> perks, List<Traits> flaws, string des)
        {
            this.SpeciesName = speciesName;
            this.SpeciesImage = speciesImage;
            this.AttributePoints = att;
            this.STR = str;
            this.AGI = agi;
            this.FOR = fort;
            this.INT = intel;
            this.CNG = cng;
            this.INS = ins;
            this.Languages = lang;
            this.SkillBonus = skill;
            this.Perks = perks;
            this.Flaws = flaws;
            this.MaxAge = maxAge;
            this.MinAge = minAge;
            this.MaxHeight = maxHght;
            this.MinHeight = minHght;
            this.MaxWeight = maxWght;
            this.MinWeight = minWght;
            this.Description = des;


        } // Constructor


        /// <summary>
        /// SaveSpeciesList uses this as the file name, so it must be valid in a path and unique, or
        /// species overwrite each other's files.
        /// </summary>
        public string SpeciesName { get; set; }
        /// <summary>
        /// Written and read through BitmapConverter on the Newtonsoft paths in SyncData.
        /// </summary>
        public Bitmap? SpeciesImage { get; set; }
        public int AttributePoints { get; set; }
        public int STR { get; set; }
        public int AGI { get; set; }
        public int FOR { get; set; }
        public int INT { get; set; }
        public int CNG { get; set; }
        public int INS { get; set; }
        public int Languages { get; set; }
        public int SkillBonus { get; set; }
        public string Description { get; set; }
        public int MinAge { get; set; }
        public int MaxAge { get; set; }
        public int MinWeight { get; set; }
        public int MaxWeight { get; set; }
        
        public float MinHeight { get; set; }
        public float MaxHeight { get; set; }
        public int LPoffset { get; set; }

        public List<Traits>? Perks { get; set; }
        public List<Traits>? Flaws { get; set; }

        public Armor? NaturalHead { get; set; }
        public Armor? NaturalTorso { get; set; } 
        public Armor? NaturalArms { get; set; }
        public int SpeedMovement { get; set; }
        public Armor? SpeciesGearHead { get; set; }
        public Armor? SpeciesGearTorso { get; set; }
        public Armor? SpeciesGearArms { get; set; }


        public Weapons? SpeciesWeapon { get; set; }



    }
}
