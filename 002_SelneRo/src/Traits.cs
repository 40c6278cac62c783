using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SelneRo
{
    public class Traits
    {
        /// <summary>
        /// A null effects list becomes one default TraitEffects (ROLEPLAY, 0), so Effects is never
        /// null or empty after this constructor. An omitted description stays null.
        /// </summary>
        public Traits(string name, TraitType type, [Optional] List<TraitEffects> effects, [Optional] string description)
        {
            this.Name = name;
            this.Type = type;
            this.Effects = effects ;

            if (Effects == null)
            {
                Effects = new List<TraitEffects>();
                TraitEffects fx = new();
                Effects.Add(fx);
            }

            this.Description = description;

        }
        public string Name { get; set; }
        public TraitType Type { get; set; }

        public List<TraitEffects>? Effects { get; set; }

        public string? Description { get; set; }


        /// <summary>
        /// Sums Values of the effects whose type equals te. For SKILL it counts only effects whose
        /// SkillName equals skillname exactly, then adds ALLSKILLS and the SKILLxxx effect for
        /// attr. E.g. SKILL "Stealth" +5, ALLSKILLS +2 and SKILLAGI +3, queried as SKILL "Stealth"
        /// with AGI, give 10.
        /// </summary>
        public int GetEffectValue(TraitEffect te, string skillname = "",Skills.AttType attr=Skills.AttType.NONE)
        {
            int val = 0;
            if (Effects != null)
            {
                int i = 0;
                foreach (TraitEffects tfx in Effects)
                {
                    if (tfx.Effects == te)
                    {
                        if (tfx.Effects == TraitEffect.SKILL)
                        {
                            // A case-sensitive match. With the default empty skillname, effects
                            // whose SkillName is "" match, as the default TraitEffects does.
                            if (tfx.SkillName == skillname)
                            {
                                val += tfx.Values;
                            }
                        }
                        else
                        {
                            val += tfx.Values;
                        }

                    }
                    // Checked for every effect regardless of the match above. NONE and INT_INS
                    // match none of the attribute-specific effects below.
                    if (te == TraitEffect.SKILL)
                    {
                        if (tfx.Effects == TraitEffect.ALLSKILLS)
                        {
                            val += tfx.Values;
                        }
                        if (tfx.Effects == TraitEffect.SKILLSTR && attr == Skills.AttType.STR)
                        {
                            val += tfx.Values;
                        }
                        if (tfx.Effects == TraitEffect.SKILLAGI && attr == Skills.AttType.AGI)
                        {
                            val += tfx.Values;
                        }
                        if (tfx.Effects == TraitEffect.SKILLFOR && attr == Skills.AttType.FOR)
                        {
                            val += tfx.Values;
                        }
                        if (tfx.Effects == TraitEffect.SKILLINT && attr == Skills.AttType.INT)
                        {
                            val += tfx.Values;
                        }
                        if (tfx.Effects == TraitEffect.SKILLCNG && attr == Skills.AttType.CNG)
                        {
                            val += tfx.Values;
                        }
                        if (tfx.Effects == TraitEffect.SKILLINS && attr == Skills.AttType.INS)
                        {
                            val += tfx.Values;
                        }
                    }
                    i++;
                }
            }
            return val;
        }
    }
}
