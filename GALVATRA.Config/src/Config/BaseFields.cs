/*
 * Fixed switches of the build. NeedLicence keeps the licence check of ASPX/licence.aspx in force.
 */
namespace GALVATRA.Config
{
    public static class BaseFields
    {
        /// <summary>
        /// 是否需要授权
        /// </summary>
        public static readonly bool NeedLicence = true;
    }
}
