namespace SelneRo
{
    public class Gear
    {
        public Gear(string name, string desc = "", int fsr = 0)
        { 
            Name = name;
            Description = desc;
            FSR = fsr;
        }
        public string Name { get; set; }
        public string Description { get; set; }

        public int FSR { get; set; }
    }
}
