namespace Mirevo.RemoteManager.Common
{
    /// <summary>
    /// 支持的注册表根类型类型。
    /// </summary>
    public enum RegeditType
    {
        /// <summary>
        /// 对应的主注册表键 HKEY_LOCAL_MACHINE
        /// </summary>
        LocalMachine = 0,

        /// <summary>
        /// 对应的主注册表键 HKEY_CLASSES_ROOT
        /// </summary>
        ClassesRoot = 1,

        /// <summary>
        /// 对应的主注册表键 HKEY_CURRENT_CONFIG
        /// </summary>
        CurrentConfig = 2,

        /// <summary>
        /// 对应的主注册表键 HKEY_CURRENT_USER
        /// </summary>
        CurrentUser = 3,

        /// <summary>
        /// 对应的主注册表键 HKEY_USERS
        /// </summary>
        Users = 4
    }

    /// <summary>
    /// 支持的注册表根类型类型。
    /// </summary>
    public enum RegisterDomainType
    {
        /// <summary>
        /// These values are numbered differently from RegeditType, so cast between the two by
        /// member name and never by number.
        /// </summary>
        ClassesRoot = 0,
        CurrentUser = 1,
        LocalMachine = 2,
        User = 3,
        CurrentConfig = 4,
        DynDa = 5,
        PerformanceData = 6,
    }

    /// <summary>
    /// 支持的注册表值类型
    /// </summary>
    public enum RegisterValueType
    {
        /// <summary>
        /// Unknown is 0, so a value left unset reads as Unknown.
        /// </summary>
        Unknown = 0, //该值与受支持的注册表值类型不对应。
        String = 1, //表示空终止字符串。
        ExpandString = 2, //表示未扩展的环境变量引用的空终止字符串，如 %PATH%。
        Binary = 3, //表示任意格式的二进制数据。
        /// <summary>
        /// Values are stored as binary numbers, 4 bytes for DWord and 8 bytes for QWord; a string
        /// must be parsed before being written as either.
        /// </summary>
        DWord = 4, //二进制格式的 32 位二进制数 (4 字节)。
        MultiString = 5, //表示以空结尾的字符串数组，该数组以两个空字符作为终止符。
        QWord = 6, //二进制格式的 64 位二进制数什 (8 个字节)。
    }
}
