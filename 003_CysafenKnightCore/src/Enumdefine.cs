using System;

namespace Cysafen.Knight.Core
{
    /// <summary>
    /// 存储的单位标识
    /// </summary>
    public enum DataUnit
    {
        // 摘要:
        //     字节（1/1024KB）=1
        Byte = 1,
        //
        // 摘要:
        //     兆（1/1024GB）=1024x1024
        MegaByte = 1048576,
        //
        // 摘要:
        //     千字节=1024
        KiloByte = 1024,
        //
        // 摘要:
        //     千兆(2^30=1024MB)=1024x1024x1024
        GigaByte = 1073741824
    }

    /// <summary>
    /// 站点类型
    /// </summary>
    public enum WebSvrType
    {
        IIS = 0,
        Apache = 1,
        Nginx = 2
    }

    public enum DatabaseType
    {
        MsSQL,
        MySQL
    }

}
