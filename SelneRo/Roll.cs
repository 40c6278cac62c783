namespace SelneRo
{
    /// <summary>
    ///     A class to hold dice roll representations, in the format xDy+Z, where x is and attribute.
    ///     This includes rolls that have multipliers (x2 for instance) attached to them.
    ///     DICE hold the shortform of the dice represented in the Roll.
    /// </summary>
    public class Roll
    {
        /// <summary>
        /// DiceIndex indexes this array, so it must stay within 0 to 6.
        /// </summary>
        public string[] DICE = new[] { "d4", "d6", "d8", "d10", "d12", "d20", "d100" };

        public int Multiplier { get; set; }
        public int Modifier { get; set; }
        public int Number { get; set; }
        public int DiceIndex { get; set; }
        public string Attr { get; set; }


        /// <summary>
        /// Returns the representation of the roll in xDy+z form.
        /// </summary>
        /// <returns></returns>
        public string GetString()
        {
            // Parts that are zero or negative are left out. Number 2, DiceIndex 1, Modifier 3,
            // Attr "STR" and Multiplier 2 give "2d6+3+STRx2"; with Number 0 the roll starts at
            // "d6".
            var message = "";

            if (Number > 0)
                message += Number.ToString();

            message += DICE[DiceIndex];

            if (Modifier > 0)
                message += "+" + Modifier.ToString();
            if (Attr != null && Attr != "")
                message += "+" + Attr;

            if (Multiplier > 0)
                message += "x" + Multiplier.ToString();

            return message;
        }
    }
}
