namespace SelneRo
{
    /// <summary>
    /// Ranged weapon bound to one species, with its own FSR_NONSPEC value.
    /// </summary>
    public class SpeciesRanged:Ranged
    {
        public Species species { get; set; }
        public int FSR_NONSPEC { get; set; }
    }
}
