namespace SelneRo
{
    public  class Melee : Weapons
    {
        public int Critical { get; set; }
        public int Bonus { get; set; }
        public List<Damage> damage { get; set; }
        public List<DAMAGETYPE> Type { get; set; }
        public bool TwoHanded { get; set; }

        /// <summary>
        /// Joins each entry's GetString with "/ ", so entries A and B give "A/ B". A null list
        /// gives an empty string.
        /// </summary>
        public string DamageString()
        {
            string dstring = "";
            if (damage != null)
            {
                foreach (Damage d in damage)
                {
                    dstring += d.GetString() + "/ ";
                }

                // TrimEnd strips every trailing '/' and ' ', including any at the end of the last
                // entry's own text.
                return dstring.TrimEnd(new char[] { '/', ' ' });
            }
            return dstring;
        }

        /// <summary>
        /// Type must be non-null here; unlike DamageString, there is no null check.
        /// </summary>
        public string DamageTypes()
        {
            string dstring = "";
             
                foreach (DAMAGETYPE d in Type)
                {
                    dstring += d.ToString() + "/ " ;
                }

                return dstring.TrimEnd(new char[] { '/', ' ' });

        }
    }
}
