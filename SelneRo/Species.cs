using System.Collections.Generic;
using System.Drawing;

namespace SelneRo
{
    /// <summary>
    ///     Defines the Species template class for the game.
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
        /// Sets only the fields below. LPoffset, SpeedMovement, the armor slots and SpeciesWeapon
        /// keep their defaults (0 or null) until set separately. Perks and flaws keep the list
        /// references passed in.
        /// </summary>
        public Species(string speciesName, Bitmap speciesImage, int att, int str,
                        int agi, int fort, int intel, int cng,
                        int ins, int lang, int skill,
                        int minAge, int maxAge, int minWght, int maxWght, float minHght, float maxHght,
                        List<Traits> perks, List<Traits> flaws, string des)
        {
            SpeciesName = speciesName;
            // The bitmap reference is kept as given, so disposing it elsewhere affects this
            // species.
            SpeciesImage = speciesImage;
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

        }

        public string SpeciesName { get; set; }
        public Bitmap SpeciesImage { get; set; }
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

        /// <summary>
        ///     The minimum age of the species. Players can select from a 1D10 roll +minAge.
        /// </summary>
        public int MinAge { get; set; }

        ///<summary>
        ///     The maximum age of the species. Players can select from a 1D10 roll +minAge.
        /// </summary>
        public int MaxAge { get; set; }

        /// <summary>
        /// Weight takes whole numbers while height allows fractions; the constructor takes each
        /// minimum before its maximum.
        /// </summary>
        public int MinWeight { get; set; }

        public int MaxWeight { get; set; }

        public float MinHeight { get; set; }

        public float MaxHeight { get; set; }

        /// <summary>
        /// Not set by the constructor, so it starts at 0.
        /// </summary>
        public int LPoffset { get; set; }

        public List<Traits> Perks { get; set; }

        public List<Traits> Flaws { get; set; }

        ///<summary>
        ///     The  innate strength of the species's head.
        /// </summary>
        public Armor NaturalHead { get; set; }

        ///<summary>
        ///     The innate strength of the species's torso.
        /// </summary>
        public Armor NaturalTorso { get; set; }

        ///<summary>
        ///     The innate strength of the species's arms.
        /// </summary>
        public Armor NaturalArms { get; set; }

        /// <summary>
        /// The speed of the species movement getState the suite. Added to a 1D10 roll for movement initiative.
        /// </summary>
        public int SpeedMovement { get; set; }

        ///<summary>
        ///     Any innate armor modification for the specie's Head.
        /// </summary>
        public Armor SpeciesGearHead { get; set; }

        ///<summary>
        ///     Any innate armor modification for the specie's torso.
        /// </summary>

        public Armor SpeciesGearTorso { get; set; }

        ///<summary>
        ///     Any innate armor modification for the species's arms.
        /// </summary>
        public Armor SpeciesGearArms { get; set; }

        ///<summary>
        ///     What Weapons the species automatically has in their arsenal. One per species for now.
        /// </summary>
        public Weapons SpeciesWeapon { get; set; }
    }

    /// <summary>
    ///     Wrapper class for a realized MeleeWeapon
    /// </summary>
    public class SpeciesMelee : Melee
    {
        //It would be weird to have a natural weapon overload
        public int FSR_NONSPEC { get; set; }

        /// <summary>
        /// When this points at the Species that holds this weapon in SpeciesWeapon, the two objects
        /// reference each other.
        /// </summary>
        public Species species { get; set; }

        /// <summary>
        /// Melee sets no defaults, so damage and Type start null here, and DamageTypes needs Type
        /// set before use.
        /// </summary>
        public SpeciesMelee()
        {
        }
    }

    /// <summary>
    ///     Wrapper class for a realized RangedWeapon
    /// </summary>
    public class SpeciesRanged : Ranged
    {
        //It would be weird to have a natural weapon overload
        public Species species { get; set; }

        public int FSR_NONSPEC { get; set; }

        /// <summary>
        /// Ranged's constructor runs first, so CompatibleAmmo starts as an empty list.
        /// </summary>
        public SpeciesRanged()
        {
        }
    }
}
