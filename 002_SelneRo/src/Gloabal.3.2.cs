namespace SelneRo
{
    public static class Gloabal
    {
        public static class ResourcesHelper
        {
            /// <summary>
            /// Returns the character-sheet PDF compiled into the assembly's resources, as the byte
            /// array the generated resource accessor gives.
            /// </summary>
            public static byte[] GetEmbeddedPdf()
            {
                return Properties.Resources.CSheet;
            }
            
        }

        /// <summary>
        /// Members number from zero in declaration order, so inserting or reordering members shifts
        /// the value of every later one wherever these are stored as numbers.
        /// </summary>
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

        public enum MoralType
        {
            GOOD,
            SELFISH,
            EVIL
        }

        public enum PERKTYPE
        {
            ATTRIBUTE,
            FINANCIAL,
            SKILL,
            COMBAT,
            MAGIC,
            ROLEPLAYING,
            STRESS,
            WEAPON

        }

        public enum WEAPONTYPE
        {
            MELEE,
            RANGED
        }
    }
}
