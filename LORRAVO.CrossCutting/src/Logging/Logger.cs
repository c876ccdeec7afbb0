namespace LORRAVO.CrossCutting.Logging.Tracer
{
    using System;
    using log4net;
    using log4net.Config;

    /// <summary>
    /// Traza de la aplicación sobre log4net, configurado en la sección log4net del .config
    /// </summary>
    public static class Logger
    {
        private static ILog _log = LogManager.GetLogger(typeof(Logger));

        /// <summary>
        /// Lee la configuración de log4net y toma el logger con el nombre dado
        /// </summary>
        /// <param name="loggerName">Nombre del logger (appSettings Log4NetLoggerName...)</param>
        public static void Initialize(string loggerName)
        {
            if (!LogManager.GetRepository().Configured)
                XmlConfigurator.Configure();
            _log = LogManager.GetLogger(loggerName ?? typeof(Logger).FullName);
        }

        public static void Info(string message)
        {
            _log.Info(message);
        }

        public static void Error(Exception ex)
        {
            _log.Error(ex.Message, ex);
        }
    }
}
