/*
 * Describes one named piece of gear with a description and FSR value, which default to empty and
 * zero.
 */
namespace SelneRo {
    public class Gear {
        public Gear(string name, string desc = "", int fsr = 0) {
            Name = name;
            Description = desc;
            FSR = fsr;
        }

        public string Name { get; set; }
        public string Description { get; set; }
        public int FSR { get; set; }

    }
}
