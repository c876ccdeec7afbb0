// Stand-in tool (build time only): not part of the product. Patches the served EF4 provider for SQLite so that it
// runs over System.Data.SQLite 2.0.4 and a stock e_sqlite3 (see ../Ef4Sqlite and ../../README.md).
// Patches System.Data.SQLite.Linq 1.0.115.5 (EF4/System.Data.Entity provider) so that it runs on top of
// System.Data.SQLite 2.0.x + a stock e_sqlite3:
//  1. SQLiteProviderManifest.ParseProviderManifestToken calls SQLiteConnection.ParseConnectionString(string,bool,bool),
//     which 2.0.x replaced by ParseConnectionString(string,bool,bool,bool strict): push strict=false and retarget.
//  2. DmlSqlGenerator emits "WHERE last_rows_affected() > 0" (a function only SQLite.Interop.dll has):
//     use the built-in changes() instead.
//  3. The reference to System.Data.SQLite is set to the version actually shipped (2.0.4.0).
// usage: patcher <in System.Data.SQLite.Linq.dll> <dir of System.Data.SQLite.dll 2.x> <out.dll>
using System;
using System.Linq;
using Mono.Cecil;
using Mono.Cecil.Cil;

static class P
{
    static int Main(string[] a)
    {
        var resolver = new DefaultAssemblyResolver();
        resolver.AddSearchDirectory(a[1]);
        var sqlite = AssemblyDefinition.ReadAssembly(System.IO.Path.Combine(a[1], "System.Data.SQLite.dll"), new ReaderParameters { AssemblyResolver = resolver });
        var asm = AssemblyDefinition.ReadAssembly(a[0], new ReaderParameters { AssemblyResolver = resolver, ReadWrite = false, InMemory = true });
        var mod = asm.MainModule;
        int changes = 0;

        // 3. reference version (done first so ImportReference reuses this AssemblyRef)
        foreach (var r in mod.AssemblyReferences.Where(r => r.Name == "System.Data.SQLite"))
        {
            Console.WriteLine($"assembly ref {r.Name} {r.Version} -> {sqlite.Name.Version}");
            r.Version = sqlite.Name.Version;
        }
        // 1. ParseConnectionString
        var conn = sqlite.MainModule.GetType("System.Data.SQLite.SQLiteConnection");
        var target = conn.Methods.Single(m => m.Name == "ParseConnectionString" && m.Parameters.Count == 4
            && m.Parameters[0].ParameterType.FullName == "System.String" && m.Parameters.Skip(1).All(p => p.ParameterType.FullName == "System.Boolean"));
        foreach (var t in mod.GetTypes())
            foreach (var m in t.Methods.Where(m => m.HasBody))
            {
                var il = m.Body.GetILProcessor();
                foreach (var ins in m.Body.Instructions.ToList())
                {
                    if (ins.OpCode == OpCodes.Call && ins.Operand is MethodReference mr && mr.Name == "ParseConnectionString"
                        && mr.DeclaringType.FullName == "System.Data.SQLite.SQLiteConnection" && mr.Parameters.Count == 3)
                    {
                        il.InsertBefore(ins, il.Create(OpCodes.Ldc_I4_0));
                        ins.Operand = mod.ImportReference(target);
                        Console.WriteLine($"patched call in {t.FullName}::{m.Name}");
                        changes++;
                    }
                    if (ins.OpCode == OpCodes.Ldstr && ins.Operand is string s && s.Contains("last_rows_affected()"))
                    {
                        ins.Operand = s.Replace("last_rows_affected()", "changes()");
                        Console.WriteLine($"patched string in {t.FullName}::{m.Name}: \"{ins.Operand}\"");
                        changes++;
                    }
                }
            }
        // cannot re-sign (no private key); keep the public key so the identity (PublicKeyToken=db937bc2d44ff139) is unchanged.
        // Mono does not verify strong-name signatures; .NET Framework would need strong-name bypass for it.
        System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(a[2])));
        asm.Write(a[2]);
        Console.WriteLine($"{changes} changes written to {a[2]}");
        return changes == 2 ? 0 : 1;
    }
}
