using System.Web;

namespace Cysafen.Knight.KnightWeb
{
    /// <summary>
    /// 自定义Http模块类
    /// </summary>
    public class GlobalHttpModule : IHttpModule
    {
        /// <summary>
        /// 实现接口
        /// </summary>
        /// <param name="context"></param>
        public void Init(HttpApplication context)
        {
        }
        #region IHttpModule 成员

        /// <summary>
        /// 实现接口的Dispose方法
        /// </summary>
        public void Dispose()
        {

        }
        #endregion
    }
}
