/*
 * Sets which ammunition each ranged weapon can load by writing a new array into each listed
 * weapon's CompatibleAmmo entry, built from entries of the PrimativeAmmo table. Both tables are
 * indexed by casting a name enum to int, so every enum value used must be a valid index. Both
 * tables must already be filled before InitPrimRanged runs, or indexing fails or the lists pick up
 * whatever those slots hold.
 */
namespace SelneRo;

public static partial class Gloabal
{
    /// <summary>
    /// Each assignment replaces a weapon's list rather than adding to it, so a second call resets
    /// the lists, and weapons not named here keep whatever CompatibleAmmo they already had.
    /// </summary>
    public static void InitPrimRanged()
    {
        // The first five weapons list the same five ammo entries, including AmmoName.None, but
        // each gets its own array, so replacing items in one weapon's list leaves the others
        // unchanged.
        PrimativeRanged[(int)RangedName.BelloSafety].CompatibleAmmo =
            [
                PrimativeAmmo[(int)AmmoName.None],
                PrimativeAmmo[(int)AmmoName.Subsonic],
                PrimativeAmmo[(int)AmmoName.CorruptVlad],
                PrimativeAmmo[(int)AmmoName.DragonBreath],
                PrimativeAmmo[(int)AmmoName.Halfsies]
            ];
        PrimativeRanged[(int)RangedName.FourtyCalPistol].CompatibleAmmo =
            [
                PrimativeAmmo[(int)AmmoName.None],
                PrimativeAmmo[(int)AmmoName.Subsonic],
                PrimativeAmmo[(int)AmmoName.CorruptVlad],
                PrimativeAmmo[(int)AmmoName.DragonBreath],
                PrimativeAmmo[(int)AmmoName.Halfsies]
            ];
        PrimativeRanged[(int)RangedName.HunterSMG].CompatibleAmmo =
            [
                PrimativeAmmo[(int)AmmoName.None],
                PrimativeAmmo[(int)AmmoName.Subsonic],
                PrimativeAmmo[(int)AmmoName.CorruptVlad],
                PrimativeAmmo[(int)AmmoName.DragonBreath],
                PrimativeAmmo[(int)AmmoName.Halfsies]
            ];
        PrimativeRanged[(int)RangedName.VarminterSMG].CompatibleAmmo =
            [
                PrimativeAmmo[(int)AmmoName.None],
                PrimativeAmmo[(int)AmmoName.Subsonic],
                PrimativeAmmo[(int)AmmoName.CorruptVlad],
                PrimativeAmmo[(int)AmmoName.DragonBreath],
                PrimativeAmmo[(int)AmmoName.Halfsies]
            ];
        // Same five entries as the weapons above plus Chummerball, giving this rifle six choices.
        PrimativeRanged[(int)RangedName.MakkoAssaultRifle].CompatibleAmmo =
            [
                PrimativeAmmo[(int)AmmoName.None],
                PrimativeAmmo[(int)AmmoName.Subsonic],
                PrimativeAmmo[(int)AmmoName.CorruptVlad],
                PrimativeAmmo[(int)AmmoName.DragonBreath],
                PrimativeAmmo[(int)AmmoName.Halfsies],
                PrimativeAmmo[(int)AmmoName.Chummerball]
            ];
        // From here on no list includes AmmoName.None; this weapon accepts exactly three entries.
        PrimativeRanged[(int)RangedName.Pyrrhic308Sniper].CompatibleAmmo =
            [
                PrimativeAmmo[(int)AmmoName.APDS],
                PrimativeAmmo[(int)AmmoName.HollowPoint],
                PrimativeAmmo[(int)AmmoName.AntiMatter]
            ];
        // NSNightStar and M417ShotCannon each get a one-element list.
        PrimativeRanged[(int)RangedName.NSNightStar].CompatibleAmmo =
            [
                PrimativeAmmo[(int)AmmoName.Tranqdart]
            ];
        PrimativeRanged[(int)RangedName.M417ShotCannon].CompatibleAmmo =
            [
                PrimativeAmmo[(int)AmmoName.Flashbang]
            ];
        // Both SilverSprites weapons share the same two entries, Gel and BattleFoam.
        PrimativeRanged[(int)RangedName.SilverSprites12g].CompatibleAmmo =
            [
                PrimativeAmmo[(int)AmmoName.Gel],
                PrimativeAmmo[(int)AmmoName.BattleFoam]
            ];
        PrimativeRanged[(int)RangedName.SilverSprites10g].CompatibleAmmo =
            [
                PrimativeAmmo[(int)AmmoName.Gel],
                PrimativeAmmo[(int)AmmoName.BattleFoam]
            ];
        PrimativeRanged[(int)RangedName.NightSentinad12g].CompatibleAmmo =
            [
                PrimativeAmmo[(int)AmmoName.JuicedUsed],
                PrimativeAmmo[(int)AmmoName.ThunderbolT]
            ];
    }
}
