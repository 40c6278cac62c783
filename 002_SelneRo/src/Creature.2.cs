using Path = System.IO.Path;
using File = System.IO.File;
using System.Drawing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SelneRo
{
    public class Creature
    {
        public string SpeciesName { get; set; }
        public Bitmap SpeciesImage { get; set; }
        public int STR { get; set; }
        public int AGI { get; set; }
        public int FOR { get; set; }
        public int INT { get; set; }
        public int CNG { get; set; }
        public int INS { get; set; }
        public int SkillBonus { get; set; }
        public string Description { get; set; }
        public int MinAge { get; set; }
        public int MaxAge { get; set; }
        public int MinWeight { get; set; }
        public int MaxWeight { get; set; }
        public float MinHeight { get; set; }
        public float MaxHeight { get; set; }
        public int LPoffset {  get; set; }
        public Creature(string speciesName, Bitmap speciesImage, int str, int agi, int fort, int intel, int cng, int ins,  int skill, int minAge, int maxAge, int minWght, int maxWght, float minHght, float maxHght, List<Traits> perks, List<Traits> flaws, string des)
        {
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
        public List<Traits> Perks { get; set; }
        public List<Traits> Flaws { get; set; }
        public Armor NaturalHead { get; set; }
        public Armor NaturalTorso { get; set; }
        public Armor NaturalArms { get; set; }
        public int SpeedMovement { get; set; }
        public Weapons SpeciesWeapon { get; set; }
    }

}
