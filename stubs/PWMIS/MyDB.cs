// Stand-in for PDF.NET (PWMIS): MyDB, which gives GALVATRA.BLL its AdoHelper for a connection
// string named in the application's configuration file (<connectionStrings>).
using System.Configuration;
using PWMIS.DataProvider.Data;

namespace PWMIS.DataProvider.Adapter
{
    public class MyDB
    {
        public static AdoHelper GetDBHelperByConnectionName(string name)
        {
            return new AdoHelper(ConfigurationManager.ConnectionStrings[name].ConnectionString);
        }
    }
}
