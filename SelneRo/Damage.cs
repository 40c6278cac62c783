/*
 * A damage entry is a Roll extended with optional special effect text, a rounds roll and a
 * numbered range limit.
 */
namespace SelneRo
{
    public class Damage : Roll
    {
        public string SpecialDescription { get; set; } = string.Empty;
        public bool Special = false;
        public Roll rounds { get; set; }
        /// <summary>
        /// <para>1-Long</para>
        /// <para>2-Extreme</para>
        /// <para>3-Ultra</para>
        /// </summary>
        public int RangeLimit { get; set; }// 1- Long 2- Extreme 3 - Ultra

        public Damage()
        {

        }
    }
}
