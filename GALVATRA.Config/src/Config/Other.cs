/*
 * The namespace GALVATRA.Config.Other is imported by Class/TypeListDP.aspx.cs, which uses nothing
 * from it; this class only makes the namespace exist.
 */
namespace GALVATRA.Config.Other
{
    internal static class OtherNamespace
    {
    }
}
