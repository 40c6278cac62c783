/*
 * Defines a spell record. Three nested enums classify each spell, public fields hold its text and
 * power grade, and two methods turn category and subtype into a short code and the grade into a
 * cost. MagicConverter reads JSON through the nine-argument constructor, so its arguments must
 * stay in step with these fields.
 */
namespace SelneRo
{
    public class magic
    {
        public enum SUB_TYPES
        {
            INSTANT,
            CONCENTRATION
        }

        public enum MAGIC_TYPES
        {
            UPGRADEABLE,  // Earth,Wind,Fire,Water
            NONUPGRADEABLE,  // Light, Dark, Utility, Control Earth Magic, Control Fire Magic, Control Wind Magic, Control Water Magic
            ADVANCED
        }

        public enum ELEMENT
        {
            NONELEMENTAL,
            EARTH,
            WIND,
            FIRE,
            WATER,
            LIGHT,
            DARK
        }

        public MAGIC_TYPES Category;
        public string Damage;
        public string Description; //Stores just the non-effect text
        public string Effect;
        public ELEMENT Element;
        public string Name;
        public string Notes;
        public int PowerGrade;
        public SUB_TYPES SubType;

        /// <summary>
        /// The parameter order differs from the field order: subtype comes before element. The
        /// description is optional and defaults to an empty string.
        /// </summary>
        public magic(string n, int pg, MAGIC_TYPES cat, SUB_TYPES sub, ELEMENT ele, string effect, string dam, string notes, string des = "")
        {
            Name = n;
            PowerGrade = pg;
            Category = cat;
            SubType = sub;
            Element = ele;
            Effect = effect;
            Damage = dam;
            Notes = notes;
            Description = des;
        }

        /// <summary>
        /// Joins a category letter with a subtype letter. For example, UPGRADEABLE with
        /// CONCENTRATION gives "UC", and ADVANCED with INSTANT gives "AI".
        /// </summary>
        public string GetAbbrType()
        {
            string answer = "";

            if (Category == MAGIC_TYPES.NONUPGRADEABLE)
                answer = "N"; // Nonupgradeable
            else if (Category == MAGIC_TYPES.UPGRADEABLE)
                answer = "U"; // Upgradeable
            else if (Category == MAGIC_TYPES.ADVANCED)
                answer = "A"; // Advanced

            if (SubType == SUB_TYPES.CONCENTRATION)
                answer += "C"; // Concentration
            else if (SubType == SUB_TYPES.INSTANT)
                answer += "I"; // Instantaneous

            return answer;
        }

        /// <summary>
        /// Maps grades 0 through 6 to a fixed cost table. Any grade outside that range, including a
        /// negative one, falls through and costs 0, the same as grade 0.
        /// </summary>
        public int SpellCost()
        {
            int answer = 0;

            if (PowerGrade == 0)
                answer = 0; // Dilettante
            else if (PowerGrade == 1)
                answer = 10; // Novice
            else if (PowerGrade == 2)
                answer = 15; // Apprentice
            else if (PowerGrade == 3)
                answer = 30; // Journeyman
            else if (PowerGrade == 4)
                answer = 40; // Expert
            else if (PowerGrade == 5)
                answer = 50; // Master
            else if (PowerGrade == 6)
                answer = 60; // Grand Master

            return answer;
        }
    }
}
