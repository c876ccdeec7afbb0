// Stand-in (workaround 1 of 4, not part of the product): Mono's System.Data.Entity.dll ships without its embedded
// XSD schema resources, so every ObjectContext fails in XmlSchema.Read with a NullReferenceException.
// EntityFramework 6.4.4's EntityFramework.dll holds the same resources under the same names: answer for them.
using System;
using System.Reflection;

namespace LORRAVO.Stubs.Ef4Sqlite
{
    public static class MonoEfFix
    {
        static bool installed;

        public static void Install()
        {
            if (installed) return;
            installed = true;
            AppDomain.CurrentDomain.ResourceResolve += (sender, e) =>
                e.Name != null && e.Name.StartsWith("System.Data.Resources.", StringComparison.Ordinal)
                ? Assembly.Load("EntityFramework") : null;
        }
    }
}
