/*
 * Logs on through the web service with the seeded gestor's credentials, expecting a user of Tipo 1
 * back and null for a wrong password.
 */
using Xunit;

namespace LORRAVO.Tests
{
    public class LogOnTests
    {
        [Fact]
        public void ValidaUsuario_returns_the_seeded_gestor_and_refuses_a_wrong_password()
        {
            using (var ws = Services.Web())
            {
                var gestor = ws.ValidaUsuario("gestor", "gestor");
                Assert.NotNull(gestor);
                Assert.Equal(1, gestor.Tipo);
                Assert.Null(ws.ValidaUsuario("gestor", "mal"));
            }
        }
    }
}
