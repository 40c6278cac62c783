namespace SelneRo
{
    public class Skills
    {
        public enum SkillType { Primary, Secondary };
        public enum SkillEffect { ROLEPLAY, LP, MP, SP, SKILL }
        public enum AttType { NONE,STR,AGI,FOR,INT,CNG,INS, INT_INS}

        public string Name { get; set; }
        public string Description { get; set; }
        public SkillType skillType { get; set; }
        public SkillEffect skillEffect { get; set; }
        public AttType attType { get; set; }
        public Skills? preReq { get; set; }
        /// <summary>
        /// Matches the Primary base of 20 until CalculateSkillPercentage sets it.
        /// </summary>
        public int Percentage { get; set; } = 20;

        public Skills()
        {

        }

        public Skills(string name, SkillType stype, AttType aType, SkillEffect seffect = SkillEffect.ROLEPLAY, string descrip = "")
        {
            this.Name = name;
            this.Description = descrip;
            this.skillType = stype;
            this.skillEffect = seffect;
            this.attType = aType;
        }
        
        /// <summary>
        /// Primary skills start at 20 and others at 35. Attribute, spec and perk are added, then
        /// the sum is capped at max, where max 0 means 85. E.g. Primary with 30, 30 and 10 gives
        /// 90, capped to 85. There is no lower bound. The result is also stored in Percentage.
        /// </summary>
        public int CalculateSkillPercentage(int attribute,int spec,int perk=0, int max=85)
        {
            int pc = 0;
            if(max==0)
            {
                max = 85;
            }
            if(this.skillType== SkillType.Primary)
            {
               pc= 20 + attribute + spec + perk;
            }
            else
            {
                pc = 35 + attribute + spec + perk;
            }

            if(pc > max)
            {
                pc = max;
            }
            this.Percentage = pc;
            return this.Percentage;
        }



    }
}
