/*
 * Holds one species' template as settable properties: six attribute scores, a skill bonus, age,
 * weight and height ranges, perk and flaw lists, natural armor pieces, movement speed and a
 * weapon. The constructor fills the attributes, skill bonus, ranges, trait lists and description.
 * LPoffset, the three natural armor properties, SpeedMovement and SpeciesWeapon are left at their
 * defaults (zero or null) until set afterwards.
 */
using System.Collections.Generic;

namespace SelneRo {
    public class Creature {
        public string SpeciesName { get; set; }  // Name of the species
        public System.Drawing.Bitmap SpeciesImage { get; set; }  // Image representing the species
        public int STR { get; set; }  // Strength attribute
        public int AGI { get; set; }  // Agility attribute
        public int FOR { get; set; }  // Fortitude attribute
        public int INT { get; set; }  // Intellect attribute
        public int CNG { get; set; }
        public int INS { get; set; }  // Insight attribute
        public int SkillBonus { get; set; }  // Bonus to skills
        public string Description { get; set; }  // Description of the species
        //Life Stages
        public int MinAge { get; set; }  
        public int MaxAge { get; set; }  
        public int MinWeight { get; set; }  
        public int MaxWeight { get; set; }
        public float MinHeight { get; set; }  
        public float MaxHeight { get; set; }  

        public int LPoffset { get; set; }  // Life Point Offset

        /// <summary>
        /// The constructor stores the caller's lists as given, not copied, so later changes to
        /// those lists show up here and null is accepted.
        /// </summary>
        public List<Traits> Perks { get; set; }  // List of positive traits
        public List<Traits> Flaws { get; set; }  // List of negative traits

        public Armor NaturalHead { get; set; }

        public Armor NaturalTorso { get; set; }

        public Armor NaturalArms { get; set; }

        public int SpeedMovement { get; set; }

        public Weapons SpeciesWeapon { get; set; }

        /// <summary>
        /// Arguments run attributes, skill bonus, then age, weight and height ranges, with weight
        /// as ints and height as floats. No argument is checked, so null lists or reversed ranges
        /// are stored unchanged.
        /// </summary>
        public Creature(string speciesName, System.Drawing.Bitmap speciesImage, int str, int agi, int fort, int intel, int cng, int ins, int skill, int minAge, int maxAge, int minWght, int maxWght, float minHght, float maxHght, List<Traits> perks, List<Traits> flaws,string des) {
            SpeciesName = speciesName;
            SpeciesImage = speciesImage;
            STR = str;
            AGI = agi;
            FOR = fort;
            INT = intel;
            CNG = cng;
            INS = ins;
            SkillBonus = skill;
            Perks = perks;
            Flaws = flaws;
            MaxAge = maxAge;
            MinAge = minAge;
            MaxHeight = maxHght;
            MinHeight = minHght;
            MaxWeight = maxWght;
            MinWeight = minWght;
            Description = des;
        }

    }
}
