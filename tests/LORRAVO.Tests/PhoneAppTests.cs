/*
 * A gestor creates a policy, a perito and an assigned order over WSWebPER, and the perito then
 * logs on and downloads over WSPhonePER. The results are held as the local Perito and OrdenTrabajo
 * types through implicit conversions. The valued local order is converted back for UpdateOrden,
 * and the gestor's copy is read to check that state, acceptance, description and valuation date
 * survived both conversions.
 */
using System;
using System.Linq;
using LORRAVO.PhonePER.ModeloDatos;
using LORRAVO.PhonePER.ProxyWSPhonePER;
using Xunit;

namespace LORRAVO.Tests
{
    /// <summary>
    /// The phone app's transfer as ListOrdenesPage and OrdenTrabajoPage do it: the app's local model converted to and
    /// from the proxy's contracts, against the started WSPhonePER
    /// </summary>
    public class PhoneAppTests
    {
        [Fact]
        public void An_order_goes_down_to_the_local_model_and_back_valued()
        {
            using (var ws = Services.Web())
            {
                var gestor = Services.Gestor();
                var pol = Datos.NuevaPoliza(ws, gestor, "Movil");
                var usuario = Datos.NuevoUsuario(ws, gestor, "peritoMovil", 2);
                var id = Datos.NuevaOrden(ws, gestor, pol.IdPoliza, usuario.IdUsuario).IdOrdenTrabajo;
                var phone = Services.Phone();

                // Assigning the proxy's PeritoPhone to the local Perito goes through an implicit
                // conversion, and the id must still match the user the gestor created.
                Perito perito = WSPhonePERTests.ValidaUsuario(phone, "peritoMovil", "peritoMovil");
                Assert.Equal(usuario.IdUsuario, perito.IdPerito);
                OrdenTrabajo local = WSPhonePERTests.ListOrdenes(phone, perito).Single();
                Assert.Equal(id, local.IdOrdenTrabajo);
                Assert.Equal(usuario.IdUsuario, local.IdPerito);
                Assert.Equal("P-Movil", local.NPoliza);
                // A freshly downloaded order has Aceptada 0; the perito sets it below.
                Assert.Equal(0, local.Aceptada);

                local.FechaValoracion = DateTime.Today;
                local.Aceptada = 2;
                local.Descripcion = "Sin cobertura";
                // UpdateOrden takes the proxy types, so the local order is converted back here; no
                // photo is sent.
                Assert.True(WSPhonePERTests.UpdateOrden(phone, perito, local, null));
                var cerrada = ws.GetOrden(gestor, id);
                // The valued order is expected in state 4, the closed state the service tests also
                // reach after a valuation.
                Assert.Equal(4, cerrada.IdEstado);
                Assert.Equal(2, cerrada.Aceptada);
                Assert.Equal("Sin cobertura", cerrada.Descripcion);
                Assert.Equal(DateTime.Today, cerrada.FechaValoracion);

                // A proxy order built directly, without a service round trip, must keep its
                // valuation date through the conversion too.
                OrdenTrabajo conFecha = new OrdenTrabajoPhone { IdOrdenTrabajo = id, IdPerito = usuario.IdUsuario, FechaValoracion = DateTime.Today };
                Assert.Equal(DateTime.Today, conFecha.FechaValoracion);
            }
        }
    }
}
