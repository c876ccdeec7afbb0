// Stand-in (not part of the product): installs the EF4-on-SQLite workarounds before the web application starts, so
// that the project's own code never calls them; a program outside ASP.NET (the tests) calls Startup.Install itself.
using System.Web;

[assembly: PreApplicationStartMethod(typeof(LORRAVO.Stubs.Ef4Sqlite.Startup), "Install")]

namespace LORRAVO.Stubs.Ef4Sqlite
{
    public static class Startup
    {
        public static void Install()
        {
            MonoEfFix.Install();
            SqliteEf4Compat.Install();
        }
    }
}
