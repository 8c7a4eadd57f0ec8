// Stand-in for PDF.NET (PWMIS): the mapping kind an entity of GALVATRA.Entity declares in its
// constructor. Both kinds are read from the table named by EntityBase.TableName here.
namespace PWMIS.Common
{
    public enum EntityMapType
    {
        Table,
        None
    }
}
