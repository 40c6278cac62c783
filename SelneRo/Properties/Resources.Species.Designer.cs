namespace SelneRo.Properties {
    internal partial class Resources {
        
        internal static System.Drawing.Bitmap Android {
            get {
                object obj = ResourceManager.GetObject("Android", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Avian {
            get {
                object obj = ResourceManager.GetObject("Avian", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Clockwork {
            get {
                object obj = ResourceManager.GetObject("Clockwork", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Draconian {
            get {
                object obj = ResourceManager.GetObject("Draconian", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Dwarf {
            get {
                object obj = ResourceManager.GetObject("Dwarf", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Fungoid {
            get {
                object obj = ResourceManager.GetObject("Fungoid", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Gargoyle {
            get {
                object obj = ResourceManager.GetObject("Gargoyle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Ghixax {
            get {
                object obj = ResourceManager.GetObject("Ghixax", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Half_Elf {
            get {
                object obj = ResourceManager.GetObject("Half_Elf", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Half_Orc {
            get {
                object obj = ResourceManager.GetObject("Half_Orc", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap High_Elf {
            get {
                object obj = ResourceManager.GetObject("High_Elf", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Prowler {
            get {
                object obj = ResourceManager.GetObject("Prowler", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Razorback {
            get {
                object obj = ResourceManager.GetObject("Razorback", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Reich {
            get {
                object obj = ResourceManager.GetObject("Reich", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap obvinex_Modern_fantasy_Male_Elf_with_Pointed_ears_Blonde_Hair_dr_84686d21_e7ff_49c7_999e_3991f3ab6f5b {
            get {
                object obj = ResourceManager.GetObject("obvinex_Modern_fantasy_Male_Elf_with_Pointed_ears_Blonde_Hair_dr_84686d21-e7ff-49c7-" +
                        "999e-3991f3ab6f5b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap Simian {
            get {
                object obj = ResourceManager.GetObject("Simian", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
