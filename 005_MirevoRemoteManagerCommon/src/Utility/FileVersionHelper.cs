/*
 * Reads a file's version resource and returns its first three numeric version parts as
 * "major.minor.build", preferring the product version and falling back to the file version.
 */
namespace Mirevo.RemoteManager.Common.Utility
{
    public class FileVersionHelper
    {
        public static string GetProductVersion(string filePath)
        {
            string versionStr = string.Empty;
            System.Diagnostics.FileVersionInfo fVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(filePath);
            // The numeric parts are used, not the version string itself; e.g. product parts 2, 5,
            // 10, 0 give "2.5.10". The result is empty when neither string is set.
            if (!string.IsNullOrEmpty(fVersionInfo.ProductVersion))
            {
                versionStr = string.Format("{0}.{1}.{2}", fVersionInfo.ProductMajorPart, fVersionInfo.ProductMinorPart, fVersionInfo.ProductBuildPart);
            }
            else 
            {
                if (!string.IsNullOrEmpty(fVersionInfo.FileVersion))
                {
                    versionStr = string.Format("{0}.{1}.{2}", fVersionInfo.FileMajorPart, fVersionInfo.FileMinorPart, fVersionInfo.FileBuildPart);
                }
            }
            return versionStr;
        }

    }
}
