using System;
using LORRAVO.PhonePER.ProxyWSPhonePER;
using LORRAVO.WebPER.ProxyWSWebPER;

namespace LORRAVO.Tests
{
    /// <summary>
    /// The project's own clients, pointed at the services that start.sh runs (ports from ports.env via test.sh)
    /// </summary>
    static class Services
    {
        public static string Port(string name, string defaultPort)
        {
            return Environment.GetEnvironmentVariable(name) ?? defaultPort;
        }

        public static WSWebPERClient Web()
        {
            return new WSWebPERClient("BasicHttpBinding_IWSWebPER", "http://127.0.0.1:" + Port("WS_PORT", "8081") + "/WSWebPER.svc");
        }

        public static WSPhonePERClient Phone()
        {
            return new WSPhonePERClient("BasicHttpBinding_IWSPhonePER", "http://127.0.0.1:" + Port("WS_PORT", "8081") + "/WSPhonePER.svc");
        }

        /// <summary>The gestor that the database's seed holds</summary>
        public static Usuario Gestor()
        {
            using (var ws = Web())
                return ws.ValidaUsuario("gestor", "gestor");
        }
    }
}
