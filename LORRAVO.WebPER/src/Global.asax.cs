using System.Configuration;
using System.Web.Mvc;
using System.Web.Routing;
using LORRAVO.CrossCutting.Logging.Tracer;

namespace WebPER
{
    // Nota: para obtener instrucciones sobre cómo habilitar el modo clásico de IIS6 o IIS7, 
    // visite http://go.microsoft.com/?LinkId=9394801

    public class MvcApplication : System.Web.HttpApplication
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new HandleErrorAttribute());
        }

        public static void RegisterRoutes(RouteCollection routes)
        {
            // Requests for .axd handlers (such as WebResource.axd) must bypass MVC routing, so
            // this rule has to be added before the catch-all route.
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            // An empty URL resolves to Account/LogOn, so the login page is the landing page.
            routes.MapRoute(
                "Default", // Nombre de ruta
                "{controller}/{action}/{id}", // URL con parámetros
                new { controller = "Account", action = "LogOn", id = UrlParameter.Optional } // Parámetros predeterminados
            );

        }

        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();

            RegisterGlobalFilters(GlobalFilters.Filters);
            RegisterRoutes(RouteTable.Routes);

            // Initialize the logger last, with the logger name read from appSettings.
            Logger.Initialize(ConfigurationManager.AppSettings.Get("Log4NetLoggerName"));
        }
    }
}
