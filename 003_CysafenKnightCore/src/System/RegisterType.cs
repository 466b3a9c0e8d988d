/*
 * Lists seven registry root keys for choosing which hive to open.
 */
namespace Cysafen.Knight.Core.System
{
    /// <summary>
    /// 注册表根键
    /// </summary>
    public enum RegisterType
    {
        ClassesRoot,
        CurrentUser,
        LocalMachine,
        User,
        CurrentConfig,
        DynDa,
        PerformanceData
    }
}
