/*
 * Exercises WSPhonePER through the async proxy the phone uses, with WSWebPER and the Datos helpers
 * setting up policies, peritos and orders as the seeded gestor. Wait turns each event-based call
 * into a blocking one. ValidaUsuario, ListOrdenes and UpdateOrden wrap the three calls that
 * PhoneAppTests, SiteTests and ToastTests also reuse. The tests follow an order through download
 * and valuation, and check that a perito's credentials, not the id he sends, decide which account
 * and orders he reaches.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using LORRAVO.PhonePER.ProxyWSPhonePER;
using LORRAVO.WebPER.ProxyWSWebPER;
using Xunit;

namespace LORRAVO.Tests
{
    /// <summary>
    /// The peritos' jobs through the hosted WSPhonePER, called the way the phone calls it (the async proxy of LORRAVO.PhonePER.ProxyWSPhonePER)
    /// </summary>
    public class WSPhonePERTests
    {
        readonly Usuario gestor = Services.Gestor();

        /// <summary>Starts an async call and waits for its completed event</summary>
        public static T Wait<T>(Action<EventHandler<T>> subscribe, Action call) where T : AsyncCompletedEventArgs
        {
            // Filled in by the completed handler; if no answer comes, the timeout assert fails
            // before it is read.
            T result = null;
            var done = new ManualResetEvent(false);
            // Subscribing before the call makes sure a quick completion is not missed.
            subscribe((sender, e) => { result = e; done.Set(); });
            call();
            // One minute bounds the wait; with no answer the test fails with this message instead
            // of hanging.
            Assert.True(done.WaitOne(TimeSpan.FromMinutes(1)), "no answer from WSPhonePER");
            // A call that failed has Error set, and the test fails here before Result is read.
            Assert.Null(result.Error);
            return result;
        }

        public static PeritoPhone ValidaUsuario(WSPhonePERClient phone, string login, string password)
        {
            // A wrong password, or a user who is not a perito, gives a null Result.
            return Wait<ValidaUsuarioCompletedEventArgs>(h => phone.ValidaUsuarioCompleted += h, () => phone.ValidaUsuarioAsync(login, password)).Result;
        }

        public static OrdenTrabajoPhone[] ListOrdenes(WSPhonePERClient phone, PeritoPhone perito)
        {
            var result = Wait<ListOrdenesCompletedEventArgs>(h => phone.ListOrdenesCompleted += h, () => phone.ListOrdenesAsync(perito)).Result;
            // The proxy's collection is copied to an array. A null result, given to a perito who
            // does not validate, stays null so that tests can tell it from an empty list.
            return result == null ? null : result.ToArray();
        }

        public static bool UpdateOrden(WSPhonePERClient phone, PeritoPhone perito, OrdenTrabajoPhone orden, byte[] foto)
        {
            return Wait<UpdateOrdenCompletedEventArgs>(h => phone.UpdateOrdenCompleted += h, () => phone.UpdateOrdenAsync(perito, orden, foto)).Result;
        }

        [Fact]
        public void Perito_logs_on_downloads_values_and_the_gestor_sees_the_photo()
        {
            using (var ws = Services.Web())
            {
                var pol = Datos.NuevaPoliza(ws, gestor, "Fausto");
                var usuario = Datos.NuevoUsuario(ws, gestor, "peritoFausto", 2);
                var orden = Datos.NuevaOrden(ws, gestor, pol.IdPoliza, usuario.IdUsuario);
                var phone = Services.Phone();

                // A wrong password gives no perito.
                Assert.Null(ValidaUsuario(phone, "peritoFausto", "mal"));
                var perito = ValidaUsuario(phone, "peritoFausto", "peritoFausto");
                Assert.Equal(usuario.IdUsuario, perito.IdPerito);

                var ordenes = ListOrdenes(phone, perito);
                var descargada = Assert.Single(ordenes);
                Assert.Equal("P-Fausto", descargada.NPoliza);
                Assert.Equal("Fausto Prueba", descargada.Cliente);
                Assert.Equal("Incendio", descargada.TipoSiniestro);
                Assert.StartsWith("Calle Fausto 1", descargada.Direccion);
                // Downloading moves the order from state 2 to state 3.
                Assert.Equal(3, ws.GetOrden(gestor, orden.IdOrdenTrabajo).IdEstado);

                descargada.Aceptada = 1;
                descargada.Descripcion = "Valorada";
                descargada.FechaValoracion = new DateTime(2026, 4, 1);
                var foto = new byte[] { 0xFF, 0xD8, 1, 2, 3, 0xFF, 0xD9 };
                // Sending the valued order closes it in state 4 and stores the photo for the
                // gestor.
                Assert.True(UpdateOrden(phone, perito, descargada, foto));
                var cerrada = ws.GetOrden(gestor, orden.IdOrdenTrabajo);
                Assert.Equal(4, cerrada.IdEstado);
                Assert.Equal(1, cerrada.Aceptada);
                Assert.Equal("Valorada", cerrada.Descripcion);
                Assert.Equal(foto, ws.GetFoto(gestor, orden.IdOrdenTrabajo));
                // NumFotos counts the stored photo in the gestor's list of this perito's closed
                // orders.
                Assert.Equal(1, ws.ListOrdenes(gestor, 0, usuario.IdUsuario, 4, 0, 0, null).Single().NumFotos);
                // One valued order gives this perito a productivity ratio of 1 for the year of its
                // valuation date.
                Assert.Equal(1, ws.ListRatioProductividad(gestor, 2026, 0, 0, null).Single(r => r.IdPerito == usuario.IdUsuario).Ratio);

                // A closed order is no longer downloaded, and sending it again is refused.
                Assert.Empty(ListOrdenes(phone, perito));
                Assert.False(UpdateOrden(phone, perito, descargada, null));
            }
        }

        [Fact]
        public void Perito_changes_password_and_subscription()
        {
            using (var ws = Services.Web())
            {
                Datos.NuevoUsuario(ws, gestor, "peritoPablo", 2);
                var phone = Services.Phone();
                var perito = ValidaUsuario(phone, "peritoPablo", "peritoPablo");
                // The address is stored on the user and shows in the gestor's user list.
                Assert.True(Wait<SetSubscriptionURICompletedEventArgs>(h => phone.SetSubscriptionURICompleted += h, () => phone.SetSubscriptionURIAsync(perito, "http://127.0.0.1:1/canal")).Result);
                Assert.Equal("http://127.0.0.1:1/canal", ws.ListUsuarios(gestor, "peritoPablo", 2, 0, 0, 0, null).Single().SubscriptionURI);
                // After the change, the new password is the one that validates.
                Assert.True(Wait<CambiarPasswordCompletedEventArgs>(h => phone.CambiarPasswordCompleted += h, () => phone.CambiarPasswordAsync(perito, "nueva")).Result);
                Assert.NotNull(ValidaUsuario(phone, "peritoPablo", "nueva"));
            }
        }

        [Fact]
        public void A_perito_reaches_only_his_own_account_and_orders()
        {
            using (var ws = Services.Web())
            {
                var pol = Datos.NuevaPoliza(ws, gestor, "Ulises");
                var otro = Datos.NuevoUsuario(ws, gestor, "peritoUlises", 2);
                Datos.NuevoUsuario(ws, gestor, "peritoIvan", 2);
                var orden = Datos.NuevaOrden(ws, gestor, pol.IdPoliza, otro.IdUsuario);
                var phone = Services.Phone();
                var ivan = ValidaUsuario(phone, "peritoIvan", "peritoIvan");
                // This uses Ivan's credentials with the other perito's id, to check that the id
                // alone reaches nothing of the other account.
                var conOtroId = new PeritoPhone { IdPerito = otro.IdUsuario, Login = ivan.Login, Password = ivan.Password };

                // Ivan has no orders, so an empty list shows that the sent id was not used to pick
                // orders.
                Assert.Empty(ListOrdenes(phone, conOtroId));
                // Ivan may not value an order assigned to someone else, and its state stays 2.
                Assert.False(UpdateOrden(phone, ivan, new OrdenTrabajoPhone { IdOrdenTrabajo = orden.IdOrdenTrabajo, Aceptada = 2 }, null));
                Assert.Equal(2, ws.GetOrden(gestor, orden.IdOrdenTrabajo).IdEstado);
                // The call succeeds, but the other perito's SubscriptionURI stays null, and the
                // password change below lands on Ivan's account. Both calls act on the account the
                // credentials belong to.
                Assert.True(Wait<SetSubscriptionURICompletedEventArgs>(h => phone.SetSubscriptionURICompleted += h, () => phone.SetSubscriptionURIAsync(conOtroId, "http://127.0.0.1:1/ivan")).Result);
                Assert.Null(ws.ListUsuarios(gestor, "peritoUlises", 2, 0, 0, 0, null).Single().SubscriptionURI);
                Assert.True(Wait<CambiarPasswordCompletedEventArgs>(h => phone.CambiarPasswordCompleted += h, () => phone.CambiarPasswordAsync(conOtroId, "nueva")).Result);
                Assert.NotNull(ValidaUsuario(phone, "peritoUlises", "peritoUlises"));
                Assert.NotNull(ValidaUsuario(phone, "peritoIvan", "nueva"));
            }
        }

        [Fact]
        public void Phone_calls_refuse_a_perito_that_does_not_validate()
        {
            var phone = Services.Phone();
            // Valid gestor credentials are still refused by the phone service.
            var intruso = new PeritoPhone { IdPerito = 1, Login = "gestor", Password = "gestor" };
            Assert.Null(ValidaUsuario(phone, "gestor", "gestor"));
            Assert.Null(ListOrdenes(phone, intruso));
            Assert.False(UpdateOrden(phone, intruso, new OrdenTrabajoPhone { IdOrdenTrabajo = 1 }, null));
            Assert.False(Wait<CambiarPasswordCompletedEventArgs>(h => phone.CambiarPasswordCompleted += h, () => phone.CambiarPasswordAsync(intruso, "x")).Result);
        }

        [Fact]
        public void Downloaded_orders_change_perito_and_keep_him_from_being_deleted()
        {
            using (var ws = Services.Web())
            {
                var pol = Datos.NuevaPoliza(ws, gestor, "Dario");
                var uno = Datos.NuevoUsuario(ws, gestor, "peritoDario1", 2);
                var dos = Datos.NuevoUsuario(ws, gestor, "peritoDario2", 2);
                var orden = Datos.NuevaOrden(ws, gestor, pol.IdPoliza, uno.IdUsuario);
                var otra = Datos.NuevaOrden(ws, gestor, pol.IdPoliza, uno.IdUsuario);
                var phone = Services.Phone();
                // Both orders assigned to the first perito are downloaded.
                Assert.Equal(2, ListOrdenes(phone, ValidaUsuario(phone, "peritoDario1", "peritoDario1")).Length);

                // A perito holding downloaded orders cannot be deleted.
                Assert.False(ws.DeleteUsuario(gestor, uno.IdUsuario));
                orden = ws.GetOrden(gestor, orden.IdOrdenTrabajo);
                orden.IdPerito = dos.IdUsuario;
                // Moving a downloaded order to another perito returns it to state 2.
                Assert.Equal(2, ws.UpdateOrden(gestor, orden).IdEstado);
                otra = ws.GetOrden(gestor, otra.IdOrdenTrabajo);
                otra.IdPerito = null;
                // Removing the perito returns the order to state 1; with no orders left on him,
                // the delete then succeeds.
                Assert.Equal(1, ws.UpdateOrden(gestor, otra).IdEstado);
                Assert.True(ws.DeleteUsuario(gestor, uno.IdUsuario));
            }
        }
    }
}
