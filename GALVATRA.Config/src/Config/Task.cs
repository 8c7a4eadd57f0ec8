/*
 * The namespace GALVATRA.Config.Task is imported by Form/FormSetting.cs and Form/FormListDP.cs,
 * which use nothing from it; this class only makes the namespace exist.
 */
namespace GALVATRA.Config.Task
{
    internal static class TaskNamespace
    {
    }
}
