namespace SelneRo
{
    /// <summary>
    /// One spell. Its category and sub-type drive GetAbbrType and its power grade drives SpellCost.
    /// </summary>
    public class magic
    {
        public enum MAGIC_TYPES { UPGRADEABLE, NONUPGRADEABLE, ADVANCED };
        public enum SUB_TYPES { INSTANT, CONCENTRATION };
        public enum ELEMENT { NONELEMENTAL, EARTH, WIND, FIRE, WATER, LIGHT, DARK }
         public MAGIC_TYPES Category;
        public string Damage;
        public string Description;
        public  string Effect;
        public ELEMENT Element;
        public string Name;
        public  string Notes;
        public  int PowerGrade;
        public SUB_TYPES SubType;

        /// <summary>
        /// Only des is optional and defaults to empty. Every other string is stored exactly as
        /// given, including null.
        /// </summary>
        public magic(string n, int pg, MAGIC_TYPES cat, SUB_TYPES sub, ELEMENT ele, string effect, string dam, string notes,string des="")
        {
            Name = n;
            PowerGrade = pg;
            Category = cat;
            SubType = sub;
            Element = ele;
            Effect = effect;
            this.Damage = dam;
            this.Notes = notes;
            this.Description = des;
        }

        /// <summary>
        /// Code is the category letter followed by the sub-type letter, e.g. UPGRADEABLE with
        /// CONCENTRATION gives "UC" and ADVANCED with INSTANT gives "AI".
        /// </summary>
        public string GetAbbrType()
        {
            string s = "";
            //that Category

            if (this.Category == MAGIC_TYPES.NONUPGRADEABLE)
                s = "N";
            else if (this.Category == MAGIC_TYPES.UPGRADEABLE)
                s = "U";
            else if (this.Category == MAGIC_TYPES.ADVANCED)
                s = "A";

            //that sub
            if (this.SubType == SUB_TYPES.CONCENTRATION)
                s += "C";
            else if (this.SubType== SUB_TYPES.INSTANT)
                s += "I";

            return s;
        }

        /// <summary>
        /// Grade to cost: 1 to 10, 2 to 15, 3 to 30, then 10 per grade up to 60 at grade 6. Grade 0
        /// and any grade outside 0 to 6, negatives included, cost 0.
        /// </summary>
        public int SpellCost()
        {
            int spelcost = 0;
            switch (this.PowerGrade)
            {
                case 0:
                    spelcost = 0;
                    break;

                case 1:
                    spelcost = 10;
                    break;
                // Grade 2 costs 15, not 20, so the scale is not linear below grade 3.
                case 2:
                    spelcost = 15;
                    break;
                case 3:
                    spelcost = 30;
                    break;
                case 4:
                    spelcost = 40;
                    break;
                case 5:
                    spelcost = 50;
                    break;
                case 6:
                    spelcost = 60;
                    break;
            }
            return spelcost;
        }





    }
}
