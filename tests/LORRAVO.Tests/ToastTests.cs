/*
 * Checks which peritos receive a notification when a gestor assigns, moves or deletes an order.
 * Suscribe logs a perito on over WSPhonePER and sets his SubscriptionURI to a channel on the push
 * service named by his login. Toasts reads that channel back and counts the posts it has received.
 * Counts grow across the test, so each assertion holds the total so far.
 */
using System.Linq;
using System.Net;
using LORRAVO.WebPER.ProxyWSWebPER;
using Xunit;

namespace LORRAVO.Tests
{
    /// <summary>
    /// Who gets a toast: WSWebPER's EnviarToast posts to the perito's SubscriptionURI, here the push stand-in
    /// </summary>
    public class ToastTests
    {
        readonly Usuario gestor = Services.Gestor();

        static string Canal(string login)
        {
            return "http://127.0.0.1:" + Services.Port("PUSH_PORT", "8083") + "/canal/" + login;
        }

        static int Toasts(string login)
        {
            using (var web = new WebClient())
                return web.DownloadString(Canal(login)).Split('\n').Count(l => l.StartsWith("/canal/" + login + "\t"));
        }

        static void Suscribe(string login)
        {
            var phone = Services.Phone();
            var perito = WSPhonePERTests.ValidaUsuario(phone, login, login);
            WSPhonePERTests.Wait<LORRAVO.PhonePER.ProxyWSPhonePER.SetSubscriptionURICompletedEventArgs>(
                h => phone.SetSubscriptionURICompleted += h, () => phone.SetSubscriptionURIAsync(perito, Canal(login)));
        }

        [Fact]
        public void Assigned_moved_and_deleted_orders_notify_their_peritos()
        {
            using (var ws = Services.Web())
            {
                var pol = Datos.NuevaPoliza(ws, gestor, "Tomas");
                var uno = Datos.NuevoUsuario(ws, gestor, "peritoTomas1", 2);
                var dos = Datos.NuevoUsuario(ws, gestor, "peritoTomas2", 2);
                // This perito never subscribes, so his channel must stay empty.
                var mudo = Datos.NuevoUsuario(ws, gestor, "peritoTomas3", 2);
                Suscribe("peritoTomas1");
                Suscribe("peritoTomas2");

                var orden = Datos.NuevaOrden(ws, gestor, pol.IdPoliza, uno.IdUsuario);
                Assert.Equal(1, Toasts("peritoTomas1"));
                // The order is created without a perito and given one by an update, so assigning
                // through an update must notify as well.
                var registrada = Datos.NuevaOrden(ws, gestor, pol.IdPoliza, null);
                registrada.IdPerito = dos.IdUsuario;
                ws.UpdateOrden(gestor, registrada);
                Assert.Equal(1, Toasts("peritoTomas2"));

                var phone = Services.Phone();
                // The first perito downloads his order before it is moved.
                WSPhonePERTests.ListOrdenes(phone, WSPhonePERTests.ValidaUsuario(phone, "peritoTomas1", "peritoTomas1"));
                // Re-read so that the update starts from the stored order rather than the copy
                // returned at creation.
                orden = ws.GetOrden(gestor, orden.IdOrdenTrabajo);
                orden.IdPerito = dos.IdUsuario;
                ws.UpdateOrden(gestor, orden);
                // Moving the order notifies both the perito who loses it and the one who gets it.
                Assert.Equal(2, Toasts("peritoTomas1"));
                Assert.Equal(2, Toasts("peritoTomas2"));

                Assert.True(ws.DeleteOrden(gestor, orden.IdOrdenTrabajo));
                // Deleting notifies the perito the order belonged to.
                Assert.Equal(3, Toasts("peritoTomas2"));

                // The order is assigned (state 2), yet no toast arrives for a perito without a
                // subscription.
                Assert.Equal(2, Datos.NuevaOrden(ws, gestor, pol.IdPoliza, mudo.IdUsuario).IdEstado);
                Assert.Equal(0, Toasts("peritoTomas3"));
            }
        }
    }
}
