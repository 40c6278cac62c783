namespace SelneRo
{
    public class Roll
    {
        public string[] DICE = { "d4", "d6", "d8", "d10", "d12" };
        public int Multiplier { get; set; }
        public int Modifier { get; set; }
        public int Number { get; set; }
        //This indexes into DICE
        public int DiceIndex { get; set; }
        public string Attr { get; set; }


        /// <summary>
        /// Builds dice notation, e.g. Number 2, DiceIndex 1, Modifier 3, Attr "STR", Multiplier 2
        /// gives "2d6+3+STRx2". Zero or negative parts are left out. DiceIndex must be 0 to 4, or
        /// the lookup throws.
        /// </summary>
        public string GetString()
        {
            string rstr = "";
            if (Number > 0)
                rstr = rstr + Number.ToString();
            rstr = rstr + DICE[DiceIndex];
            if (Modifier > 0)
                rstr = rstr + "+" + Modifier.ToString();
            if (Attr != null && Attr != "")
                rstr = rstr + "+" + Attr;
            if (Multiplier > 0)
                rstr = rstr + "x" + Multiplier.ToString();
            return rstr;
        }
    }
}
