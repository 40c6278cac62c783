using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SelneRo
{
    /// <summary>
    /// A named trait with effects. After either constructor Effects and EffTypes are non-null, and
    /// a null effects list becomes one neutral default effect.
    /// </summary>
    public class Traits
    {
        /// <summary>
        /// Describes a trait from a species or culture, which is easier to store here than living in QRMainGame.cs
        /// </summary>
        /// <param name="name">Name of the trait</param>
        /// <param name="type">What category it lives in</param>
        /// <param name="effects">What explicit effect it creates, namely skill adjustment</param>
        /// <param name="description">String describing the trait</param>
        public Traits(string name, TraitType type, [Optional] List<TraitEffects> effects, [Optional] string description)
        {
            // [Optional] lets callers omit effects and description, which then arrive as null.
            Name = name;
            Type = type;
            Effects = effects;
            // Only null is replaced; an empty list passed in stays empty, so Effects may hold no
            // entries.
            if (Effects == null)
            {
                Effects = new List<TraitEffects>();
                Effects.Add(new TraitEffects());
            }
            Description = description;
            //Default value for EffTypes
            EffTypes = new List<string>();

        }

        /// <summary>
        /// New constructor to specifically handle the EffTypes getting deserialized from the no parameter ctor
        /// and the match causing the compiler to be confused with parameters by name.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="type"></param>
        /// <param name="effects"></param>
        /// <param name="description"></param>
        /// <param name="effTypes"></param>
        [Newtonsoft.Json.JsonConstructorAttribute]
        [System.Text.Json.Serialization.JsonConstructor]
        public Traits(string name, TraitType type, List<TraitEffects> effects, string description, List<string> effTypes)
        {
            // Newtonsoft builds Traits through this constructor when TraitsConverter is not
            // registered, matching JSON keys to parameter names case-insensitively; missing keys
            // arrive as null.
            Name = name;
            Type = type;
            Effects = effects;
            if (effects == null)
            {
                Effects = new List<TraitEffects>();
                Effects.Add(new TraitEffects());
            }

            //Save Description
            Description = description;

            EffTypes = effTypes ?? new List<string>();

        }

        public string Name { get; set; }
        
        public TraitType Type { get; set; }

        public List<TraitEffects> Effects { get; set; }

        public string Description { get; set; }

        public List<string> EffTypes { get; set; }


        /// <summary>
        /// Gets the effect value of a given trait.
        /// </summary>
        /// <param name="te"> What effect to check value for.</param>
        /// <param name="skillname">The skillname to check for (if you're also looking for a specific skill)</param>
        /// <returns></returns>
        public int GetEffectValue(TraitEffect te, string skillname ="", Skills.AttType attr=Skills.AttType.NONE)
        {
            // Sums the Values of every matching entry, negatives included. Example: SKILL
            // "Stealth" +5, ALLSKILLS +2 and SKILLAGI +3 give 10 for SKILL, "Stealth", AGI; 7 with
            // attr NONE; 5 for "Riding" with AGI.
            int result = 0;
            if(Effects != null)
            {
                foreach (TraitEffects t in Effects)
                {
                    // An entry counts at most once: either its type equals te, or te is SKILL and
                    // it is a skill-wide bonus, never both.
                    if(t.Effects == te)
                    {
                        //Check Skillnames if it's a a skill
                        if (t.Effects == TraitEffect.SKILL)
                        {
                            // Case-sensitive match. With the default skillname "", only SKILL
                            // entries whose SkillName is empty count.
                            if (t.SkillName == skillname)
                            {
                                result += t.Values;
                            }
                        }
                        else
                        {
                            result += t.Values;
                        }
                    }

                    //If seeking a skill value, the allskills and alltalentskill also apply
                    if(te == TraitEffect.SKILL)
                    {
                        //Any skill bonus here
                        if (t.Effects == TraitEffect.ALLSKILLS)
                        {
                            result += t.Values;
                        }
                        // No branch handles INT_INS, so a skill with that attribute gets no
                        // attribute-specific bonus.
                        if (t.Effects == TraitEffect.SKILLSTR && attr==Skills.AttType.STR)
                        {
                            result += t.Values;
                        }

                        if (t.Effects == TraitEffect.SKILLAGI && attr == Skills.AttType.AGI)
                        {
                            result += t.Values;
                        }

                        if (t.Effects == TraitEffect.SKILLFOR && attr == Skills.AttType.FOR)
                        {
                            result += t.Values;
                        }

                        if (t.Effects == TraitEffect.SKILLINT && attr == Skills.AttType.INT)
                        {
                            result += t.Values;
                        }

                        if (t.Effects == TraitEffect.SKILLCNG && attr == Skills.AttType.CNG)
                        {
                            result += t.Values;
                        }

                        if (t.Effects == TraitEffect.SKILLINS && attr == Skills.AttType.INS)
                        {
                            result += t.Values;
                        }

                    }
                }

            }

            return result;
        }
    }
}
