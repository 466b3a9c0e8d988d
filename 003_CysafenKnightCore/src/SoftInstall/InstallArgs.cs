/*
 * Defines the states a software installation passes through, from waiting and downloading to
 * completion, failure or cancel, plus delegates for reporting install state and download messages.
 */
using Cysafen.Knight.Core.Common;


namespace Cysafen.Knight.Core.SoftInstall
{
    /// <summary>
    /// 软件安装状态，等待安装；下载安装包；安装软件；安装完成
    /// </summary>
    public enum InstallationState
    {
        Waiting,
        Downloading,
        Downloaded,
        DownloadFailed,
        DependencyFailed,
        Installing,
        InstallCompleted,
        Canceled
    }


    /// <summary>
    /// 安装回调方式
    /// </summary>
    /// <returns></returns>
    public delegate InstallationState InstalledMsg();

    /// <summary>
    /// 下载回调方式
    /// </summary>
    /// <returns></returns>
    public delegate string InstallMsg(object sender, InstallArgs args);
}
