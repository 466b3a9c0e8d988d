/*
 * Holds one private constant of 1024; the private constructor prevents instances from being
 * created outside the class.
 */
namespace Mirevo.RemoteManager.Common.DbHelper
{
    internal class QuotaClass
    {
        private const int MBTOBYTES = 1024;

        private QuotaClass()
        {
            // static class
        }
    }
}
