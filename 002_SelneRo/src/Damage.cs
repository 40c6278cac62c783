using MudtFunctionLib;

namespace SelneRo {
    /// <summary>
    /// A roll with its own roll for rounds and a range limit. Special starts false.
    /// </summary>
    public class Damage : Roll {
        public bool Special = false;
        public Roll rounds { get; set; }
        public int RangeLimit { get; set; }
    }
}
