namespace GALVATRA.Model
{
    /// <summary>
    /// 常量
    /// </summary>
    public class GALVATRAConstClass
    {
        /// <summary>
        /// 是否启用(isclass)
        /// </summary>
        public enum ConstIsClass
        {
            No = 0,
            Yes = 1
        }
    }
}
