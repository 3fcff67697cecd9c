namespace VelsaRio
{
    /// <summary>
    /// Positions of named commands in scpi.xml.
    /// </summary>
    public enum CommandName
    {
        HY_CAT_LIMiT1En = 1154,
        HY_CAT_LIMiT2En,
        HY_CAT_L1LineEn,
        HY_CAT_L2LineEn,
        HY_CAT_LIMiT1TYPEDATA,
        HY_CAT_LIMiT2TYPEDATA,
        SA_CAT_RESETLIMIT1,
        SA_CAT_RESETLIMIT2
    }
}
