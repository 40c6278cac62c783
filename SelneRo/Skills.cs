using Newtonsoft.Json;

namespace SelneRo
{
    /// <summary>
    ///  Two classes of skills: Primary and Secondary
    /// </summary>
    public class Skills
    {        
        public enum AttType
        {
            NONE,  // Define NONE as a 0 so a null value doesn't automatically default to STR
            STR,
            AGI,
            FOR,
            INT,
            CNG,
            INS,
            INT_INS  // Does your skill depend on the average of these attributes
        }

        public enum SkillEffect
        {
            ROLEPLAY,
            LP,
            MP,
            SP,
            SKILL
        }

        public enum SkillType
        {
            Primary,
            Secondary
        }

        /// <summary>
        /// Leaves Name and Description null and each enum at its first member.
        /// </summary>
        public Skills() { }

        public Skills(string name, SkillType stype, AttType aType, SkillEffect seffect = SkillEffect.ROLEPLAY, string descrip="")
        {
            Name = name;
            Description = descrip;
            skillType = stype;
            skillEffect = seffect;
            attType = aType;

        }

        /// <summary>
        /// Holds the last result of CalculateSkillPercentage; 20 equals the Primary base with no
        /// bonuses.
        /// </summary>
        public int Percentage { get; set; } = 20;

        public string Name { get; set; }

        public string Description { get; set; }

        public SkillType skillType { get; set; }

        public SkillEffect skillEffect { get; set; }

        public AttType attType { get; set; }

        public Skills? preReq { get; set; }

        /// <summary>
        /// Calculates the skill percentage based upon Traits.
        /// Currently any attribute that applies gets added instead of just the skillType mattering.
        /// </summary>
        /// <param name="attribute"></param>
        /// <param name="spec"></param>
        /// <param name="perk"></param>
        /// <param name="max"></param>
        /// <returns></returns>
        public int CalculateSkillPercentage(int attribute, int spec, int perk = 0, int max = 85)
        {
            // Calculuate Skill Percentage
            int total = 0;
            // A max of 0 means the default 85, so a zero cap cannot be requested.
            if (max == 0)
                max = 85;

            // Primary starts at 20, Secondary at 35. Example: Secondary with attribute 10 and spec
            // 5 gives 50; Primary with 40, 30 and 5 gives 95, capped to 85. There is no lower
            // bound.
            if (skillType == SkillType.Primary)
                total = 20 + attribute + spec + perk;
            else
                total = 35 + attribute + spec + perk;

            if (total > max)
                total = max;

            Percentage = total;
            return Percentage;
        }
    }




    
}
