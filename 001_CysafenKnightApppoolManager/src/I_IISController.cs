using System.Collections.Generic;

namespace Cysafen.Knight.ApppoolManager
{
    /// <summary>
    /// IIS控制器
    /// </summary>
    public abstract class I_IISController
    {
        /// <summary>
        /// 获取所有应用程序池
        /// </summary>
        /// <returns></returns>
        public abstract List<string> GetApplicationPools();

        /// <summary>
        /// 应用程序池配置修改
        /// </summary>
        /// <param name="AppPoolID">名称</param>
        /// <param name="model">模型</param>
        /// <returns></returns>
        public abstract bool AppPoolsConfigure(string AppPoolID, AppPoolModel model);

        /// <summary>
        /// 根据应用程序池获取详细配置信息
        /// </summary>
        /// <param name="AppPoolID">应用程序池名称</param>
        public abstract AppPoolModel GetAppPoolInfoByID(string AppPoolID);
    }
}
