namespace SelneRo
{
    public class TraitEffects
    {
        /// <summary>
        /// Defaults: ROLEPLAY effect, value 0, empty skill name, INT dice type, and IncByDice
        /// false.
        /// </summary>
        public TraitEffects()
        {
            Effects = TraitEffect.ROLEPLAY;
            Values = 0;
            SkillName = "";
        }

        public Character.ATTR diceType { get; set; }= Character.ATTR.INT;

        public TraitEffect Effects { get; set; }
        public string? SkillName { get; set; }
        
        public int Values { get; set; }
        public bool IncByDice { get; set; } 
    }
}
