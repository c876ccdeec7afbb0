/*
 * Calls WSWebPER through the site's proxy as the seeded gestor, with each test creating rows under
 * its own names through the Datos helpers so that rows from other tests in the same database do
 * not change its counts. List calls take filters, a baja code, paging values and a sort
 * expression. The tests expect baja 1 to select removed rows and 2 active ones. Deleted users,
 * clients, properties and policies are kept, while deleted orders disappear. They also check how
 * an order's state follows its perito, the catalogues, the yearly reports, and that calls refuse a
 * gestor whose credentials do not validate.
 */
using System;
using System.Linq;
using LORRAVO.WebPER.ProxyWSWebPER;
using Xunit;

namespace LORRAVO.Tests
{
    /// <summary>
    /// The gestores' jobs through the hosted WSWebPER and the site's proxy
    /// </summary>
    public class WSWebPERTests
    {
        readonly Usuario gestor = Services.Gestor();

        [Fact]
        public void Password_change_and_login_availability()
        {
            using (var ws = Services.Web())
            {
                // Tipo 1 makes another gestor, whose own record then serves as the credentials for
                // his password change.
                var otro = Datos.NuevoUsuario(ws, gestor, "gestor2", 1);
                Assert.True(ws.CambiarPassword(otro, "nueva"));
                Assert.Null(ws.ValidaUsuario("gestor2", "gestor2"));
                Assert.NotNull(ws.ValidaUsuario("gestor2", "nueva"));
                // IsLoginFree needs no credentials; a taken login gives false.
                Assert.False(ws.IsLoginFree("gestor2"));
                Assert.True(ws.IsLoginFree("nadie"));
            }
        }

        [Fact]
        public void ValidaUsuario_takes_only_active_gestores()
        {
            using (var ws = Services.Web())
            {
                Datos.NuevoUsuario(ws, gestor, "perito0", 2);
                // A perito's valid credentials are refused, because this service admits gestores
                // only.
                Assert.Null(ws.ValidaUsuario("perito0", "perito0"));
                var baja = Datos.NuevoUsuario(ws, gestor, "gestorbaja", 1);
                // Once deleted, the gestor can no longer log on.
                Assert.True(ws.DeleteUsuario(gestor, baja.IdUsuario));
                Assert.Null(ws.ValidaUsuario("gestorbaja", "gestorbaja"));
            }
        }

        [Fact]
        public void Usuarios_list_filter_sort_page_update_and_delete()
        {
            using (var ws = Services.Web())
            {
                var a = Datos.NuevoUsuario(ws, gestor, "usrA", 2);
                var b = Datos.NuevoUsuario(ws, gestor, "usrB", 2);
                // Without IdUsuario this is a create, and a login already taken makes it return
                // false.
                Assert.False(ws.UpdateUsuario(gestor, new Usuario { Login = "usrA", Password = "x", Nombre = "otro", Tipo = 2 }));
                // The arguments after the name filter are tipo, baja, two paging values and the
                // sort; with both paging values 0, every match is returned.
                Assert.Equal(new[] { "usrB", "usrA" }, ws.ListUsuarios(gestor, "usr", 2, 0, 0, 0, "Nombre DESC").Select(u => u.Login));
                // With both paging values 1 and names ascending, one row is skipped and one
                // returned: usrA, usrB becomes usrB.
                Assert.Equal(new[] { "usrB" }, ws.ListUsuarios(gestor, "usr", 0, 0, 1, 1, "Nombre ASC").Select(u => u.Login));
                Assert.Equal(2, ws.GetUsuariosCountByFilter("usr", 2, 0));
                Assert.Contains(ws.ListAllUsuarios(gestor), u => u.Login == "usrA");
                // The total covers every user in the database, including the seeded gestor and
                // other tests' users, so only a lower bound holds.
                Assert.True(ws.GetUsuariosCount() >= 3);

                a.Apellidos = "Cambiado";
                Assert.True(ws.UpdateUsuario(gestor, a));
                var leido = ws.ListUsuarios(gestor, "usrA", 0, 0, 0, 0, null).Single();
                Assert.Equal("Cambiado", leido.Apellidos);
                // Updating keeps FechaAlta as stored.
                Assert.Equal(a.FechaAlta, leido.FechaAlta);

                Assert.True(ws.DeleteUsuario(gestor, b.IdUsuario));
                Assert.Equal(new[] { "usrB" }, ws.ListUsuarios(gestor, "usr", 0, 1, 0, 0, null).Select(u => u.Login));
                Assert.Equal(new[] { "usrA" }, ws.ListUsuarios(gestor, "usr", 0, 2, 0, 0, null).Select(u => u.Login));
                Assert.Equal(1, ws.GetUsuariosCountByFilter("usr", 0, 1));
            }
        }

        [Fact]
        public void Clientes_list_count_update_and_delete()
        {
            using (var ws = Services.Web())
            {
                var c = Datos.NuevoCliente(ws, gestor, "Clara");
                Datos.NuevoCliente(ws, gestor, "Claudia");
                // The lowercase filter matches both names, so matching ignores case; sorted by
                // Nombre descending, Claudia comes before Clara.
                Assert.Equal(new[] { "Claudia", "Clara" }, ws.ListClientes(gestor, "cla", 0, 0, 0, "Nombre DESC").Select(x => x.Nombre));
                Assert.Equal(2, ws.GetClientesCountByFilter("cla", 0));
                c.Telefono = "911";
                Assert.True(ws.UpdateCliente(gestor, c));
                Assert.Equal("911", ws.ListClientes(gestor, "Clara", 0, 0, 0, null).Single().Telefono);
                // Deleting keeps the client, who is listed under baja 1 and left out of
                // ListAllClientes.
                Assert.True(ws.DeleteCliente(gestor, c.IdCliente));
                Assert.Equal(new[] { "Clara" }, ws.ListClientes(gestor, "cla", 1, 0, 0, null).Select(x => x.Nombre));
                Assert.DoesNotContain(ws.ListAllClientes(gestor), x => x.IdCliente == c.IdCliente);
                // Other tests add clients too, so only a lower bound holds.
                Assert.True(ws.GetClientesCount() >= 2);
            }
        }

        [Fact]
        public void Propiedades_by_client_get_update_and_delete()
        {
            using (var ws = Services.Web())
            {
                var c = Datos.NuevoCliente(ws, gestor, "Pedro");
                var p1 = Datos.NuevaPropiedad(ws, gestor, c.IdCliente, "Alcala");
                var p2 = Datos.NuevaPropiedad(ws, gestor, c.IdCliente, "Gran Via");
                p2.Localidad = "Alcobendas";
                p2.IdProvincia = 1;
                // UpdatePropiedad returns the stored property, so its Localidad can be checked
                // directly.
                Assert.Equal("Alcobendas", ws.UpdatePropiedad(gestor, p2).Localidad);
                Assert.Equal("Alcobendas", ws.GetPropiedad(gestor, p2.IdPropiedad).Localidad);
                // After the change, the test expects p2 first both when sorting by locality and
                // when sorting by province.
                Assert.Equal(new[] { p2.IdPropiedad, p1.IdPropiedad }, ws.ListPropiedades(gestor, c.IdCliente, 0, 0, 0, "Localidad ASC").Select(p => p.IdPropiedad));
                Assert.Equal(new[] { p2.IdPropiedad, p1.IdPropiedad }, ws.ListPropiedades(gestor, c.IdCliente, 0, 0, 0, "Provincia ASC").Select(p => p.IdPropiedad));
                Assert.Equal(2, ws.GetPropiedadesCount(c.IdCliente));
                Assert.True(ws.DeletePropiedad(gestor, p1.IdPropiedad));
                Assert.Equal(new[] { p1.IdPropiedad }, ws.ListPropiedades(gestor, c.IdCliente, 1, 0, 0, null).Select(p => p.IdPropiedad));
                // Baja 2 counts only the property still active.
                Assert.Equal(1, ws.GetPropiedadesCountByFilter(c.IdCliente, 2));
                // ListPropiedadesByCliente leaves out the deleted property.
                Assert.Equal(new[] { p2.IdPropiedad }, ws.ListPropiedadesByCliente(gestor, c.IdCliente).Select(p => p.IdPropiedad));
            }
        }

        [Fact]
        public void Polizas_list_by_client_get_update_and_delete()
        {
            using (var ws = Services.Web())
            {
                var pol = Datos.NuevaPoliza(ws, gestor, "Pilar");
                // NuevaPoliza made a client under the same name, found here by filter.
                var idCliente = ws.ListClientes(gestor, "Pilar", 0, 0, 0, null).Single().IdCliente;
                // Without IdPoliza, UpdatePoliza creates a second policy on the same property.
                var otra = ws.UpdatePoliza(gestor, new Poliza { IdPropiedad = pol.IdPropiedad, NPoliza = "A-1", FechaRenovacion = new DateTime(2028, 1, 1) });
                // The parameters are client, property (0 for any), baja, paging and sort; P-Pilar
                // renews first under this sort.
                Assert.Equal(new[] { "P-Pilar", "A-1" }, ws.ListPolizas(gestor, idCliente, 0, 0, 0, 0, "FechaRenovacion ASC").Select(p => p.NPoliza));
                Assert.Equal(new[] { "A-1", "P-Pilar" }, ws.ListPolizas(gestor, idCliente, pol.IdPropiedad, 0, 0, 0, "NPoliza ASC").Select(p => p.NPoliza));
                var porCliente = ws.ListPolizasByCliente(gestor, idCliente);
                // ListPolizasByCliente fills in each policy's Propiedad.
                Assert.Equal("Calle Pilar", porCliente.First().Propiedad.Calle);
                Assert.Equal(2, ws.GetPolizasCount(idCliente));

                otra.NPoliza = "A-2";
                Assert.Equal("A-2", ws.UpdatePoliza(gestor, otra).NPoliza);
                Assert.Equal("A-2", ws.GetPoliza(gestor, otra.IdPoliza).NPoliza);
                Assert.True(ws.DeletePoliza(gestor, otra.IdPoliza));
                // The deleted policy is listed under baja 1, while the count with baja 2 keeps the
                // other.
                Assert.Equal(new[] { "A-2" }, ws.ListPolizas(gestor, idCliente, 0, 1, 0, 0, null).Select(p => p.NPoliza));
                Assert.Equal(1, ws.GetPolizasCountByFilter(idCliente, 0, 2));
            }
        }

        [Fact]
        public void Ordenes_list_get_and_delete()
        {
            using (var ws = Services.Web())
            {
                var pol = Datos.NuevaPoliza(ws, gestor, "Olga");
                var perito = Datos.NuevoUsuario(ws, gestor, "peritoOlga", 2);
                var o1 = Datos.NuevaOrden(ws, gestor, pol.IdPoliza, null);
                var o2 = Datos.NuevaOrden(ws, gestor, pol.IdPoliza, perito.IdUsuario);
                var idCliente = ws.ListClientes(gestor, "Olga", 0, 0, 0, null).Single().IdCliente;

                // The parameters are client, perito, state, paging and sort, with 0 meaning any.
                var lista = ws.ListOrdenes(gestor, idCliente, 0, 0, 0, 0, "IdOrdenTrabajo DESC");
                Assert.Equal(new[] { o2.IdOrdenTrabajo, o1.IdOrdenTrabajo }, lista.Select(o => o.IdOrdenTrabajo));
                // Rows carry names joined from the perito, the state and the policy.
                Assert.Equal("peritoOlga Prueba", lista[0].NombrePerito);
                Assert.Equal("Asignada", lista[0].NombreEstado);
                Assert.Equal("P-Olga", lista[0].NPoliza);
                Assert.Equal(new[] { o2.IdOrdenTrabajo }, ws.ListOrdenes(gestor, 0, perito.IdUsuario, 2, 0, 0, null).Select(o => o.IdOrdenTrabajo));
                Assert.Equal(2, ws.GetOrdenesCount(idCliente));
                // The one order without a perito is in state 1.
                Assert.Equal(1, ws.GetOrdenesCountByFilter(idCliente, 0, 1));
                Assert.Equal("Siniestro", ws.GetOrden(gestor, o1.IdOrdenTrabajo).Descripcion);

                Assert.True(ws.DeleteOrden(gestor, o1.IdOrdenTrabajo));
                // The count drops after a delete, because deleted orders are not kept.
                Assert.Equal(1, ws.GetOrdenesCount(idCliente));
                // An order with no photo returns null.
                Assert.Null(ws.GetFoto(gestor, o2.IdOrdenTrabajo));
            }
        }

        [Fact]
        public void Orden_state_follows_its_perito()
        {
            using (var ws = Services.Web())
            {
                var pol = Datos.NuevaPoliza(ws, gestor, "Estela");
                var perito = Datos.NuevoUsuario(ws, gestor, "peritoEstela", 2);
                // A perito id of 0 is treated as no perito, so the order is saved unassigned, in
                // state 1 and with a null IdPerito.
                var orden = Datos.NuevaOrden(ws, gestor, pol.IdPoliza, 0);
                Assert.Equal(1, orden.IdEstado);
                Assert.Null(orden.IdPerito);
                Assert.Equal(2, Datos.NuevaOrden(ws, gestor, pol.IdPoliza, perito.IdUsuario).IdEstado);

                orden.IdPerito = perito.IdUsuario;
                // Assigning through an update moves the order to state 2, clearing the perito
                // returns it to 1, and the re-read shows the stored state.
                orden = ws.UpdateOrden(gestor, orden);
                Assert.Equal(2, orden.IdEstado);
                orden.IdPerito = null;
                orden = ws.UpdateOrden(gestor, orden);
                Assert.Equal(1, orden.IdEstado);
                Assert.Equal(1, ws.GetOrden(gestor, orden.IdOrdenTrabajo).IdEstado);
            }
        }

        [Fact]
        public void Catalogues()
        {
            using (var ws = Services.Web())
            {
                // The states come back in this order.
                Assert.Equal(new[] { "Registrada", "Asignada", "Descargada", "Cerrada" }, ws.ListEstadosOrden(gestor).Select(e => e.Nombre));
                Assert.Contains(ws.ListProvincias(gestor), p => p.Nombre == "Madrid");
                Assert.Contains(ws.ListTiposSiniestro(gestor), t => t.Nombre == "Incendio");
            }
        }

        [Fact]
        public void Informes_by_year()
        {
            using (var ws = Services.Web())
            {
                var pol = Datos.NuevaPoliza(ws, gestor, "Ines");
                Datos.NuevaOrden(ws, gestor, pol.IdPoliza, null);
                Datos.NuevaOrden(ws, gestor, pol.IdPoliza, null);
                var idCliente = ws.ListClientes(gestor, "Ines", 0, 0, 0, null).Single().IdCliente;
                Assert.Contains(2026, ws.ListAnnos(gestor));
                var fila = ws.ListRatioSiniestralidad(gestor, 2026, 0, 0, "Ratio DESC").Single(r => r.IdCliente == idCliente);
                // Two orders on one client's policy give that client a ratio of 2 for the year.
                Assert.Equal(2, fila.Ratio);
                // The count call must match the unpaged list's length.
                Assert.Equal(ws.ListRatioSiniestralidad(gestor, 2026, 0, 0, null).Length, ws.GetRatioSiniestralidadCountByFilter(2026));
                // A year with no orders lists nothing.
                Assert.Empty(ws.ListRatioSiniestralidad(gestor, 2020, 0, 0, null));
                Assert.Equal(ws.ListRatioProductividad(gestor, DateTime.Today.Year, 0, 0, null).Length, ws.GetRatioProductividadCountByFilter(DateTime.Today.Year));
            }
        }

        [Fact]
        public void Every_call_refuses_a_gestor_that_does_not_validate()
        {
            // The seeded gestor's login with a wrong password.
            var intruso = new Usuario { Login = "gestor", Password = "mal" };
            using (var ws = Services.Web())
            {
                // Calls that return a list or a record give null, and those that return a flag
                // give false.
                Assert.Null(ws.ListProvincias(intruso));
                Assert.Null(ws.ListUsuarios(intruso, null, 0, 0, 0, 0, null));
                Assert.False(ws.UpdateCliente(intruso, new Cliente { Nombre = "x" }));
                Assert.Null(ws.UpdatePropiedad(intruso, new Propiedad()));
                Assert.Null(ws.ListPolizas(intruso, 1, 0, 0, 0, 0, null));
                Assert.Null(ws.UpdateOrden(intruso, new OrdenTrabajo()));
                Assert.False(ws.DeleteOrden(intruso, 1));
                Assert.False(ws.CambiarPassword(intruso, "x"));
                Assert.Null(ws.ListAnnos(intruso));
            }
        }
    }
}
