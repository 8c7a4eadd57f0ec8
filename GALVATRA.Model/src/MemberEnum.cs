namespace GALVATRA.Model
{
    /// <summary>
    /// 会员属性类别(member_attr.isclass)
    /// </summary>
    public enum member_attr_class
    {
        基本资料 = 1
    }

    /// <summary>
    /// 会员等级类别(member_class.isclass)
    /// </summary>
    public enum member_class_class
    {
        普通级 = 1
    }

    /// <summary>
    /// 是否验证(member_attr.isvalidate)
    /// </summary>
    public enum is_val
    {
        是 = 1
    }
}
