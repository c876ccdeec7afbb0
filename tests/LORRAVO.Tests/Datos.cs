/*
 * Test helpers build a chain of records through the WSWebPER proxy, each call made as the given
 * gestor. NuevaPoliza creates a client, then a property for it, then the policy, so each policy
 * gets its own client and property. Cliente and Usuario are read back after saving by listing on
 * the name or login and calling Single, which throws when none or more than one record matches, so
 * each test must pass a name no other record uses.
 */
using System;
using System.Linq;
using LORRAVO.WebPER.ProxyWSWebPER;

namespace LORRAVO.Tests
{
    /// <summary>
    /// Creates through WSWebPER what a test needs: each test names its own records
    /// </summary>
    static class Datos
    {
        public static Cliente NuevoCliente(WSWebPERClient ws, Usuario gestor, string nombre)
        {
            Assert(ws.UpdateCliente(gestor, new Cliente { Nombre = nombre, Apellidos = "Prueba", Telefono = "600000000" }));
            // UpdateCliente returns only a bool, so the new IdCliente comes from listing on the
            // name.
            return ws.ListClientes(gestor, nombre, 0, 0, 0, null).Single();
        }

        public static Propiedad NuevaPropiedad(WSWebPERClient ws, Usuario gestor, int idCliente, string calle)
        {
            return ws.UpdatePropiedad(gestor, new Propiedad { IdCliente = idCliente, Calle = calle, Numero = 1, Piso = 2, Letra = "A", CP = "28001", Localidad = "Madrid", IdProvincia = 2 });
        }

        public static Poliza NuevaPoliza(WSWebPERClient ws, Usuario gestor, string nombre)
        {
            var cliente = NuevoCliente(ws, gestor, nombre);
            var propiedad = NuevaPropiedad(ws, gestor, cliente.IdCliente, "Calle " + nombre);
            // NPoliza and the street are built from nombre, so they stay distinct between tests as
            // long as the names do.
            return ws.UpdatePoliza(gestor, new Poliza { IdPropiedad = propiedad.IdPropiedad, NPoliza = "P-" + nombre, FechaRenovacion = new DateTime(2027, 1, 1) });
        }

        public static Usuario NuevoUsuario(WSWebPERClient ws, Usuario gestor, string login, int tipo)
        {
            // Password is set equal to login, so a test knows the new user's password from the
            // login alone.
            Assert(ws.UpdateUsuario(gestor, new Usuario { Login = login, Password = login, Nombre = login, Apellidos = "Prueba", Tipo = tipo }));
            return ws.ListUsuarios(gestor, login, tipo, 0, 0, 0, null).Single();
        }

        public static OrdenTrabajo NuevaOrden(WSWebPERClient ws, Usuario gestor, int idPoliza, int? idPerito)
        {
            // Passing null for idPerito leaves the order's IdPerito unset.
            return ws.UpdateOrden(gestor, new OrdenTrabajo { IdPoliza = idPoliza, IdPerito = idPerito, IdTipoSiniestro = 1, FechaSiniestro = new DateTime(2026, 3, 1), Descripcion = "Siniestro" });
        }

        static void Assert(bool ok)
        {
            // A false from an Update call becomes an exception here, so a refused record stops the
            // test at once instead of surfacing later as a Single failure.
            if (!ok) throw new InvalidOperationException("WSWebPER refused a record the test needs");
        }
    }
}
