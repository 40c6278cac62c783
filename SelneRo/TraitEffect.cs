namespace SelneRo
{
    /// <summary>
    /// Whether a trait is a perk (EDGE) or a flaw (FLAW).
    /// </summary>
    public enum TraitType
    {
        EDGE,
        FLAW
    }

    /// <summary>
    /// What a TraitEffects entry changes. ROLEPLAY changes no figure; SKILL is matched by skill
    /// name, ALLSKILLS and SKILLxxx by every skill or the skills of one attribute.
    /// </summary>
    public enum TraitEffect
    {
        ROLEPLAY,
        SKILL,
        ALLSKILLS,
        SKILLSTR,
        SKILLAGI,
        SKILLFOR,
        SKILLINT,
        SKILLCNG,
        SKILLINS,
        MORE_PRIM,
        MORE_SEC,
        LP,
        SP,
        MP,
        FSR,
        ATTKRND,
        ATTACK,
        DEFENSE,
        INTIMD,
        PERSDE,
        STR,
        AGI,
        FOR,
        INT,
        CNG,
        INS,
        ALLSKILLLIMIT
    }
}
