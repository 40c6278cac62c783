namespace SelneRo
{
    /// <summary>
    /// Wrapper class for a realized ThrownWeapon
    /// </summary>
    public class Thrown : Melee
    {
        /// <summary>
        /// Derives from Melee, not Ranged, so it has its own Range and no ammo list.
        /// </summary>
        public int Range { get; set; }

        public Thrown()
        {
        }
    }
}
