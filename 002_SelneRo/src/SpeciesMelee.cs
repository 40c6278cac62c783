namespace SelneRo
{
    /// <summary>
    /// Melee weapon bound to one species, with its own FSR_NONSPEC value.
    /// </summary>
    public class SpeciesMelee : Melee
    {
        public int FSR_NONSPEC { get; set; }

        public Species species { get; set; }
    }
}
