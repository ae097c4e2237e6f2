using DalvoTia;

/// <summary>
/// The process-wide shared instances under the name most of the code uses. They are BVVGlobal's
/// own instances, so a value set through one name is seen through the other.
/// </summary>
static class SOLRILIAGlobal
{
    public static cls_App oApp { get { return BVVGlobal.oApp; } }
    public static cls_Xpo oXpo { get { return BVVGlobal.oXpo; } }
    public static cls_GlobalFunctions oFunc { get { return BVVGlobal.oFunc; } }
    public static cls_GlobalFunctionsXpo oFuncXpo { get { return BVVGlobal.oFuncXpo; } }
    public static log4net.ILog _logger { get { return BVVGlobal._logger; } }

    /// <summary>Seconds left to wait, shown while positive; nothing sets it.</summary>
    public static int bl1;
}
