namespace SelneRo
{


    /// <summary>
    /// A holder to keep traits organized between EDGE and FLAW and how much a culture or species alters a skill
    /// </summary>
    public class TraitEffects
    {
        /// <summary>
        /// Defaults form a neutral effect, ROLEPLAY with 0 and no skill name; Traits adds one of
        /// these when given no effects.
        /// </summary>
        public TraitEffects()
        {
            Effects = TraitEffect.ROLEPLAY;
            Values = 0;
            SkillName = "";
        }

        public TraitEffect Effects { get; set; }

        public string SkillName { get; set; }

        public int Values { get; set; }

        public bool IncByDice { get; set; }

        public Character.ATTR diceType { get; set; } = Character.ATTR.INT;
    }
}
