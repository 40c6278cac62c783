/*
 * Describes an explosive weapon as a Weapons subtype with a kind, lot size, critical value, two
 * radius-and-damage pairs, a throw range and a bonus. Its string methods build display text from
 * the two damage rolls through GetString, skipping a roll that is null.
 */
namespace SelneRo
{
    public class Explosive : Weapons
    {
        public ExplosiveType EType { get; set; }
        public int SoldnLots { get; set; }
        public int Critical {  get; set; }
        public int EKRadius { get; set; }
        public Damage EKRDamage { get; set; }
        public int ECRadius { get; set; }
        public Damage ECRDamage { get; set; }
        public int ThrowRange { get; set; }
        public int Bonus { get; set; }
        public enum ExplosiveType
        {
            FRAG,
            FLASHBANG,
            SMOKE,
            INCENDIARY,
            EXPLOSIVE
        }
        public string EKDamageString()
        {
            string retval = "";
            if (EKRDamage != null)
            {
                retval += EKRDamage.GetString() + "/ ";

                return retval.TrimEnd('/', ' ');
            }
            return retval;
        }
        public string ECDamageString()
        {
            string retval = "";
            if (ECRDamage != null)
            {
                retval += ECRDamage.GetString() + "/ ";
                return retval.TrimEnd('/', ' ');
            }
            return retval;
        }
        public string DamageString()
        {
            // A null damage still leaves its "/ " part, which the trim then removes: for example,
            // "A" and "B" give "A/ B", a missing EKRDamage gives "B", and two missing rolls give
            // an empty string.
            return $"{EKRDamage?.GetString() + "/ "}{ECRDamage?.GetString() + "/ "}".Trim('/', ' ');
        }
        public string DamageTypes()
        {
            return EType.ToString();
        }
    }
}
