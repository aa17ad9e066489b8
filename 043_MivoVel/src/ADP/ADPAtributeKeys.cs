namespace MivoVel.ADP
{
    /// <summary>The attributes an ADPEvent records.</summary>
    public enum ADPAtributeKeys
    {
        Command,
        Result,
    }
}
