namespace OPosCommon
{
    /// <summary>
    /// Result codes shared by every OPOS control object.
    /// </summary>
    public enum OposCommon
    {
        OPOS_SUCCESS = 0
    }
}

namespace OPosRegister
{
    /// <summary>
    /// CheckHealth levels of the POS printer control object.
    /// </summary>
    public enum OposPOSPrinterConst
    {
        OPOS_CH_INTERACTIVE = 3
    }
}
