/*
 * Defines the enumerations nested in the static partial class Gloabal that classify perks, primary
 * skills, moral alignment and weapon kinds and that index the ranged-weapon and ammunition tables,
 * plus a helper that hands out the bytes of an embedded resource.
 */
namespace SelneRo
{
    public static partial class Gloabal
    {
        public enum PERKTYPE { ATTRIBUTE, FINANCIAL, SKILL, COMBAT, MAGIC, ROLEPLAYING, STRESS, WEAPON }
        public enum SKILLPRIMARY
        {
            ANIMAL_HANDLING,
            ATHLETICS,
            DEMO_ENGINEER,
            DRIVING_ANCIENT,
            DRIVING_MODERN,
            LANGUAGE,
            MAGIC,
            MECHANICAL,
            MEDICAL_BASIC,
            MEDICAL_ADVANCED,
            OBSERVATION,
            PILOT,
            RELIGION,
            RIDING_ANCIENT,
            RIDING_MODERN,
            SCIENTIFIC,
            SKYDIVING,
            STEALTH,
            STREET,
            SURVIVAL,
            TECH_ANCIENT,
            TECH_COMPUTER,
            TECH_MODERN,
            THE_ARTS
        }
        public enum MoralType { GOOD, SELFISH, EVIL }
        public enum WEAPONTYPE { MELEE, RANGED}
        /// <summary>
        /// Positions of the weapons in PrimativeRanged.
        /// </summary>
        public enum RangedName
        {
            /// <summary>
            /// Members take the default zero-based values, so BelloSafety is 0 and NightSentinad12g
            /// is 10; inserting or reordering members shifts every later position.
            /// </summary>
            BelloSafety,
            FourtyCalPistol,
            HunterSMG,
            VarminterSMG,
            MakkoAssaultRifle,
            Pyrrhic308Sniper,
            NSNightStar,
            M417ShotCannon,
            SilverSprites12g,
            SilverSprites10g,
            NightSentinad12g
        }
        /// <summary>
        /// Positions of the rounds in PrimativeAmmo.
        /// </summary>
        public enum AmmoName
        {
            /// <summary>
            /// None sits at position 0, which is also the value of an AmmoName field that was never
            /// assigned.
            /// </summary>
            None,
            Subsonic,
            CorruptVlad,
            Flashbang,
            APDS,
            HollowPoint,
            AntiMatter,
            Tranqdart,
            Gel,
            DragonBreath,
            Halfsies,
            BattleFoam,
            JuicedUsed,
            ThunderbolT,
            Chummerball
        }

        public static class ResourcesHelper
        {
            public static byte[] GetEmbeddedPdf()
            {
                // Returns the CSheet resource exactly as the generated Properties.Resources
                // accessor supplies it.
                return Properties.Resources.CSheet;
            }
        }




    }
}
