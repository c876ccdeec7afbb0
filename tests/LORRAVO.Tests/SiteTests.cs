/*
 * Drives the gestores' site over HTTP as its pages and jTable grids do. Site.LoggedOn supplies a
 * session, form posts create or edit rows, and the JSON answers are read through Records and
 * Field. Each test builds its own rows under a distinct name, sometimes through WSWebPER and the
 * Datos helpers, and filters lists by that name so that rows left by other tests do not count. The
 * order test also hands the order to a perito over WSPhonePER, so that the site can serve the
 * photo he uploads.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using LORRAVO.WebPER.ProxyWSWebPER;
using Xunit;

namespace LORRAVO.Tests
{
    /// <summary>
    /// The gestores' pages, driven over HTTP the way the views and their jTable grids do
    /// </summary>
    public class SiteTests
    {
        /// <summary>
        /// Fails the test unless jTable's Result is "OK", then turns the Records ArrayList into an
        /// array for LINQ and Single.
        /// </summary>
        static object[] Records(Dictionary<string, object> answer)
        {
            Assert.Equal("OK", answer["Result"]);
            return ((ArrayList)answer["Records"]).ToArray();
        }

        /// <summary>
        /// Each record, like each option, deserializes to a dictionary keyed by field name.
        /// </summary>
        static object Field(object record, string name)
        {
            return ((Dictionary<string, object>)record)[name];
        }

        [Fact]
        public void LogOn_LogOff_and_an_expired_session()
        {
            // A fresh Site has no cookies, so this test starts logged off.
            using (var site = new Site())
            {
                // Logged off, the root page shows the logon form.
                Assert.Contains("Contraseña", site.Page("/"));
                Assert.Contains("no son correctos", site.Post("/Account/LogOn", "login=gestor", "password=mal").Content.ReadAsStringAsync().Result);
                var entrar = site.Post("/Account/LogOn", "login=gestor", "password=gestor");
                // A good logon answers with a redirect rather than a page, which is visible
                // because Site does not follow redirects.
                Assert.Equal(HttpStatusCode.Redirect, entrar.StatusCode);
                Assert.Equal("/Home/Index", entrar.Headers.Location.OriginalString);
                Assert.Contains("Bienvenido, Gestor", site.Page("/Home/Index"));
                Assert.Contains("Acerca de", site.Page("/Home/About"));
                // LogOff redirects to the root; from here on, the jar holds no valid session.
                Assert.Equal("/", site.Get("/Account/LogOff").Headers.Location.OriginalString);
                // With the session gone, a protected page redirects towards LogOff instead of
                // serving its content.
                Assert.Contains("/Account/LogOff", site.Get("/Cliente/Index").Headers.Location.OriginalString);
            }
        }

        [Fact]
        public void Usuarios_page_creates_lists_edits_and_deletes()
        {
            using (var site = Site.LoggedOn())
            {
                Assert.Contains("Perito", site.Page("/Usuario/Index"));
                // A post without IdUsuario creates the user. On success the answer's Record is the
                // boolean true rather than a record.
                var creado = site.Json("/Usuario/UsuarioUpdate", "Login=webusuario", "Password=x", "Nombre=Webusuario", "Apellidos=Uno", "Tipo=2", "SubscriptionURI=");
                Assert.Equal(true, creado["Record"]);
                // Posting the same login again fails with a message instead of adding a second
                // row.
                Assert.Contains("ya existe", (string)site.Json("/Usuario/UsuarioUpdate", "Login=webusuario", "Password=x", "Nombre=Otro", "Tipo=2")["Message"]);
                // Filters travel in the query string, and jTable's paging and sorting fields
                // travel in the form body. Filtering by this test's name keeps the count at 1.
                var lista = site.Json("/Usuario/UsuarioList?nombre=Webusuario&tipo=2&baja=0", "jtStartIndex=0", "jtPageSize=10", "jtSorting=Nombre ASC");
                Assert.Equal(1, lista["TotalRecordCount"]);
                var id = Field(Records(lista).Single(), "IdUsuario").ToString();
                // Posting with IdUsuario edits that row instead of creating one.
                Assert.Equal("OK", site.Json("/Usuario/UsuarioUpdate", "IdUsuario=" + id, "Login=webusuario", "Password=x", "Nombre=Webusuario", "Apellidos=Dos", "Tipo=2", "SubscriptionURI=")["Result"]);
                Assert.Equal("Dos", Field(Records(site.Json("/Usuario/UsuarioList?nombre=Webusuario", "jtStartIndex=0", "jtPageSize=10")).Single(), "Apellidos"));
                // Tipo must be a number; a text value comes back as a message rather than a saved
                // change.
                Assert.Contains("no es válido", (string)site.Json("/Usuario/UsuarioUpdate", "IdUsuario=" + id, "Login=webusuario", "Tipo=letra")["Message"]);
                Assert.Equal("OK", site.Json("/Usuario/UsuarioDelete", "IdUsuario=" + id)["Result"]);
                // Deleting keeps the user: the test expects him under baja=1, the filter for
                // removed rows.
                Assert.Equal(1, site.Json("/Usuario/UsuarioList?nombre=Webusuario&baja=1", "jtStartIndex=0", "jtPageSize=10")["TotalRecordCount"]);
            }
        }

        [Fact]
        public void Clientes_page_creates_lists_edits_and_deletes()
        {
            using (var site = Site.LoggedOn())
            {
                Assert.Contains("Clientes", site.Page("/Cliente/Index"));
                // As with users, creating a client answers with Record set to true.
                Assert.Equal(true, site.Json("/Cliente/ClienteUpdate", "Nombre=Webcliente", "Apellidos=Uno", "Telefono=600")["Record"]);
                var lista = site.Json("/Cliente/ClienteList?nombre=Webcliente&baja=0", "jtStartIndex=0", "jtPageSize=10", "jtSorting=Nombre ASC");
                Assert.Equal(1, lista["TotalRecordCount"]);
                var id = Field(Records(lista).Single(), "IdCliente").ToString();
                Assert.Equal("OK", site.Json("/Cliente/ClienteUpdate", "IdCliente=" + id, "Nombre=Webcliente", "Apellidos=Uno", "Telefono=911")["Result"]);
                Assert.Equal("911", Field(Records(site.Json("/Cliente/ClienteList?nombre=Webcliente", "jtStartIndex=0", "jtPageSize=10")).Single(), "Telefono"));
                Assert.Equal("OK", site.Json("/Cliente/ClienteDelete", "IdCliente=" + id)["Result"]);
                // baja=2 selects rows that are still active, so the deleted client no longer
                // counts.
                Assert.Equal(0, site.Json("/Cliente/ClienteList?nombre=Webcliente&baja=2", "jtStartIndex=0", "jtPageSize=10")["TotalRecordCount"]);
            }
        }

        [Fact]
        public void Propiedades_and_polizas_pages_of_a_client()
        {
            using (var ws = Services.Web())
            using (var site = Site.LoggedOn())
            {
                // The client is made through the service; the page should then list him.
                var cliente = Datos.NuevoCliente(ws, Services.Gestor(), "Webpropietario").IdCliente;
                Assert.Contains("Webpropietario", site.Page("/Propiedad/Index"));
                var provincias = (ArrayList)site.Json("/Propiedad/GetProvinciaOptions")["Options"];
                // Any province will do, so the first option's Value is used.
                var provincia = Field(provincias[0], "Value").ToString();
                var propiedad = site.Json("/Propiedad/PropiedadUpdate", "IdCliente=" + cliente, "Calle=Sol", "Numero=3", "Piso=", "Letra=", "CP=41001", "Localidad=Sevilla", "IdProvincia=" + provincia);
                // Unlike users and clients, creating a property answers with the saved record,
                // which includes its new IdPropiedad.
                var idPropiedad = Field(propiedad["Record"], "IdPropiedad").ToString();
                Assert.Equal("OK", site.Json("/Propiedad/PropiedadUpdate", "IdPropiedad=" + idPropiedad, "IdCliente=" + cliente, "Calle=Luna", "Numero=3", "CP=41001", "Localidad=Sevilla", "IdProvincia=" + provincia)["Result"]);
                Assert.Equal("Luna", Field(Records(site.Json("/Propiedad/PropiedadList?idCliente=" + cliente, "jtStartIndex=0", "jtPageSize=10")).Single(), "Calle"));
                // A second property, whose answer is not checked, gives the options list two
                // entries.
                site.Json("/Propiedad/PropiedadUpdate", "IdCliente=" + cliente, "Calle=Mar", "CP=41001", "Localidad=Sevilla", "IdProvincia=" + provincia);
                var opciones = (ArrayList)site.Json("/Poliza/GetPropiedadOptions?idCliente=" + cliente)["Options"];
                // Each option's DisplayText starts with the street before the first comma. Sorting
                // makes the check independent of the order the options arrive in.
                Assert.Equal(new[] { "Luna", "Mar" }, opciones.Cast<object>().Select(o => ((string)Field(o, "DisplayText")).Split(',')[0]).OrderBy(c => c));

                Assert.Contains("Webpropietario", site.Page("/Poliza/Index"));
                // A policy post also answers with the saved record, which carries its new
                // IdPoliza.
                var poliza = site.Json("/Poliza/PolizaUpdate", "IdPropiedad=" + idPropiedad, "NPoliza=W-1", "FechaRenovacion=2027-06-30");
                var idPoliza = Field(poliza["Record"], "IdPoliza").ToString();
                Assert.Equal("OK", site.Json("/Poliza/PolizaUpdate", "IdPoliza=" + idPoliza, "IdPropiedad=" + idPropiedad, "NPoliza=W-2", "FechaRenovacion=2027-06-30")["Result"]);
                // Page size 1 with NPoliza ascending returns only the first policy; at this point
                // the renamed W-2 is the client's only one.
                var polizas = site.Json("/Poliza/PolizaList?idCliente=" + cliente + "&idPropiedad=0&baja=0", "jtStartIndex=0", "jtPageSize=1", "jtSorting=NPoliza ASC");
                Assert.Equal("W-2", Field(Records(polizas).Single(), "NPoliza"));
                site.Json("/Poliza/PolizaUpdate", "IdPropiedad=" + idPropiedad, "NPoliza=W-3", "FechaRenovacion=2027-06-30");
                // The orders form's options list each of the client's policies. Their first ten
                // characters hold the policy number, " - " and the street of its property;
                // whatever follows is not checked.
                var polizasCliente = (ArrayList)site.Json("/Orden/GetPolizaOptions?idCliente=" + cliente)["Options"];
                Assert.Equal(new[] { "W-2 - Luna", "W-3 - Luna" }, polizasCliente.Cast<object>().Select(o => ((string)Field(o, "DisplayText")).Substring(0, 10)));
                // Deleting W-2 still leaves W-3 on the property, yet the property's delete below
                // answers OK.
                Assert.Equal("OK", site.Json("/Poliza/PolizaDelete", "IdPoliza=" + idPoliza)["Result"]);
                Assert.Equal("OK", site.Json("/Propiedad/PropiedadDelete", "IdPropiedad=" + idPropiedad)["Result"]);
                // The deleted property stays listed under baja=1.
                Assert.Equal(1, site.Json("/Propiedad/PropiedadList?idCliente=" + cliente + "&baja=1", "jtStartIndex=0", "jtPageSize=10")["TotalRecordCount"]);
            }
        }

        [Fact]
        public void Ordenes_page_creates_reassigns_shows_the_photo_and_deletes()
        {
            using (var ws = Services.Web())
            using (var site = Site.LoggedOn())
            {
                var gestor = Services.Gestor();
                var poliza = Datos.NuevaPoliza(ws, gestor, "Weborden");
                // NuevaPoliza created a client under the same name, so filtering by it finds
                // exactly one.
                var cliente = ws.ListClientes(gestor, "Weborden", 0, 0, 0, null).Single().IdCliente;
                var uno = Datos.NuevoUsuario(ws, gestor, "webperitoA", 2);
                var dos = Datos.NuevoUsuario(ws, gestor, "webperitoB", 2);
                // The orders page lists peritos by login, so the new perito appears there.
                Assert.Contains("webperitoA", site.Page("/Orden/Index"));

                // Creating an order with a perito puts it in state 2 at once.
                var creada = site.Json("/Orden/OrdenUpdate", "IdCliente=" + cliente, "IdPoliza=" + poliza.IdPoliza, "IdPerito=" + uno.IdUsuario, "IdTipoSiniestro=1", "FechaSiniestro=2026-05-02", "Descripcion=Goteras");
                var record = (Dictionary<string, object>)creada["Record"];
                Assert.Equal(2, record["IdEstado"]);
                var id = record["IdOrdenTrabajo"].ToString();
                var fila = Records(site.Json("/Orden/OrdenList?idCliente=" + cliente + "&idPerito=0&idEstado=0", "jtStartIndex=0", "jtPageSize=10")).Single();
                // The list row shows the perito's full name rather than his id.
                Assert.Equal("webperitoA Prueba", Field(fila, "NombrePerito"));

                // An edit posts the whole row as the grid's form does, with IdGestor taken from
                // the listed row. Changing IdPerito moves the order to the second perito, and the
                // answer carries the new id.
                Assert.Equal(dos.IdUsuario, Field(site.Json("/Orden/OrdenUpdate", "IdOrdenTrabajo=" + id, "IdPoliza=" + poliza.IdPoliza, "IdPerito=" + dos.IdUsuario, "IdTipoSiniestro=1",
                    "FechaSiniestro=2026-05-02", "Descripcion=Goteras", "IdGestor=" + Field(fila, "IdGestor"), "IdEstado=2", "Aceptada=0")["Record"], "IdPerito"));
                // The moved order stays in state 2 and now counts under the second perito.
                Assert.Equal(1, site.Json("/Orden/OrdenList?idPerito=" + dos.IdUsuario + "&idEstado=2", "jtStartIndex=0", "jtPageSize=10")["TotalRecordCount"]);

                // The second perito downloads the order over the phone service and sends it back
                // accepted, with a photo.
                var phone = Services.Phone();
                var perito = WSPhonePERTests.ValidaUsuario(phone, "webperitoB", "webperitoB");
                var orden = WSPhonePERTests.ListOrdenes(phone, perito).Single();
                orden.Aceptada = 1;
                var foto = new byte[] { 0xFF, 0xD8, 9, 0xFF, 0xD9 };
                Assert.True(WSPhonePERTests.UpdateOrden(phone, perito, orden, foto));
                // GetFoto serves the uploaded bytes unchanged, with a JPEG media type.
                var imagen = site.Get("/Orden/GetFoto?idOrdenTrabajo=" + id);
                Assert.Equal("image/jpeg", imagen.Content.Headers.ContentType.MediaType);
                Assert.Equal(foto, imagen.Content.ReadAsByteArrayAsync().Result);

                // Deleting an order removes it from the list outright, so a filter with no baja
                // counts 0.
                Assert.Equal("OK", site.Json("/Orden/OrdenDelete", "IdOrdenTrabajo=" + id)["Result"]);
                Assert.Equal(0, site.Json("/Orden/OrdenList?idCliente=" + cliente, "jtStartIndex=0", "jtPageSize=10")["TotalRecordCount"]);
            }
        }

        [Fact]
        public void Informes_page_lists_a_report_by_year()
        {
            using (var ws = Services.Web())
            using (var site = Site.LoggedOn())
            {
                var gestor = Services.Gestor();
                // An order with no perito, on a new policy, gives the client a row in the yearly
                // report.
                Datos.NuevaOrden(ws, gestor, Datos.NuevaPoliza(ws, gestor, "Webinforme").IdPoliza, null);
                Assert.Contains("2026", site.Page("/Informe/Index"));
                // tipoInforme 1 lists rows per client with NombreCliente; the test looks for this
                // client among them.
                var informe = site.Json("/Informe/InformeList?anno=2026&tipoInforme=1", "jtStartIndex=0", "jtPageSize=10", "jtSorting=Ratio DESC");
                Assert.Contains(Records(informe), r => (string)Field(r, "NombreCliente") == "Webinforme Prueba");
                // For tipoInforme 2 only a successful answer is checked.
                Assert.Equal("OK", site.Json("/Informe/InformeList?anno=2026&tipoInforme=2", "jtStartIndex=0", "jtPageSize=10")["Result"]);
            }
        }
    }
}
