// Stand-in for the outside logging library KanChang.Loger: hands each message on to log4net.
namespace KanChang.Loger
{
    public static class LogFactory
    {
        public static Logger GetLogger(string name)
        {
            if (!log4net.LogManager.GetRepository().Configured)
            {
                log4net.Config.BasicConfigurator.Configure();
            }
            return new Logger(log4net.LogManager.GetLogger(name));
        }
    }

    public class Logger
    {
        private readonly log4net.ILog log;

        public Logger(log4net.ILog log)
        {
            this.log = log;
        }

        public void Error(string message)
        {
            log.Error(message);
        }
    }
}
