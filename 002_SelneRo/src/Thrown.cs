namespace SelneRo
{
    /// <summary>
    /// Melee weapon with an added Range.
    /// </summary>
    public class Thrown : Melee
    {
        public int Range { get; set; }
    }
}
