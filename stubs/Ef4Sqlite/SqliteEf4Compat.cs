// Stand-in (workarounds 3 and 4 of 4, not part of the product): the EF4 provider for SQLite (System.Data.SQLite.Linq)
// emits CHARINDEX and REVERSE, functions that only System.Data.SQLite's interop build has: they are registered here.
// Columns declared INTEGER come back as Int64 while the model wants Int32: every opened connection maps INTEGER to
// Int32 (real 64-bit columns are declared BIGINT). Workaround 2 is the build-time patch in ../linqpatch.
using System;
using System.Data;
using System.Data.SQLite;

namespace LORRAVO.Stubs.Ef4Sqlite
{
    public static class SqliteEf4Compat
    {
        static bool installed;

        public static void Install()
        {
            if (installed) return;
            installed = true;
            SQLiteFunction.RegisterFunction(typeof(CharIndexFunction));
            SQLiteFunction.RegisterFunction(typeof(ReverseFunction));
            SQLiteConnection.Changed += (sender, e) =>
            {
                var c = sender as SQLiteConnection;
                if (e.EventType == SQLiteConnectionEventType.Opened && c != null)
                {
                    c.Flags |= SQLiteConnectionFlags.UseConnectionTypes;
                    c.AddTypeMapping("INTEGER", DbType.Int32, false);
                }
            };
        }

        [SQLiteFunction(Name = "REVERSE", Arguments = 1, FuncType = FunctionType.Scalar)]
        public sealed class ReverseFunction : SQLiteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[0] == null || args[0] is DBNull) return DBNull.Value;
                var a = Convert.ToString(args[0]).ToCharArray();
                Array.Reverse(a);
                return new string(a);
            }
        }

        [SQLiteFunction(Name = "CHARINDEX", Arguments = -1, FuncType = FunctionType.Scalar)]
        public sealed class CharIndexFunction : SQLiteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args.Length < 2 || args.Length > 3) throw new ArgumentException("CHARINDEX expects 2 or 3 arguments");
                if (args[0] == null || args[0] is DBNull || args[1] == null || args[1] is DBNull) return DBNull.Value;
                string find = Convert.ToString(args[0]), search = Convert.ToString(args[1]);
                int start = args.Length == 3 && !(args[2] is DBNull) ? Math.Max(1, Convert.ToInt32(args[2])) : 1;
                if (start > search.Length + 1) return 0L;
                return (long)(search.IndexOf(find, start - 1, StringComparison.Ordinal) + 1);
            }
        }
    }
}
