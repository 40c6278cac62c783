using System.Drawing;

namespace SelneRo;
/// <summary>
/// No list here is initialised, so each starts null until assigned.
/// </summary>
public class Companion
{
    public Creature Creature {  get; set; }
    public Image charImage { get; set; }
    public List<Weapons> Weapons { get; set; }
    public List<Skills> Skills { get; set; }
    public List<Traits> Flaws { get; set; }
    public List<Traits> Perks { get; set; }
}
