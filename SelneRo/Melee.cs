using System.Collections.Generic;

namespace SelneRo
{
    /// <summary>
    ///  What a wrapper class around a list of damage types.
    /// </summary>
    public class Melee: Weapons
    {
        /// <summary>
        /// The Threat Score in 3rd Edition
        /// </summary>
        public int Critical { get; set; }

        /// <summary>
        /// adds the given amount to the TN to hit.
        /// </summary>
        public int Bonus { get; set; }

        public List<Damage> damage { get; set; }

        public List<DAMAGETYPE> Type { get; set; }

        /// <summary>
        /// A two handed wepon doubles the strength bonus
        /// </summary>
        public bool TwoHanded{ get; set; }



        /// <summary>
        /// How much damage the weapon does.
        /// </summary>
        /// <returns></returns>
        public string DamageString()
        {
            // Entries are joined with "/ " and the trailing separator trimmed, so "1d6" and "2d4"
            // give "1d6/ 2d4". A null list gives "". TrimEnd also strips any slashes or spaces
            // that end the last entry.
            string answer = "";
            if (damage != null)
            {
                foreach (var dam in damage)
                {
                    answer += dam.GetString() + "/ ";
                }

                return answer.TrimEnd('/', ' ');
            }

            return answer;


        }

        /// <summary>
        /// The Types of damage the weapon does.
        /// </summary>
        /// <returns></returns>
        public string DamageTypes()
        {
            // Unlike DamageString there is no null check here: Type must be set. An empty list
            // gives "".
            string answer = "";
            foreach (var typ in Type)
            {
                answer += typ.ToString() + "/ ";

            }

            return answer.TrimEnd('/', ' ');
        }
    }
}
