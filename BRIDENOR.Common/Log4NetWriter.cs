/*
 * Forwards each log text to the log4net logger named "Demo" at Error level.
 */
using log4net;
using BRIDENOR.Commonn;

namespace BRIDENOR.Common
{
    public class Log4NetWriter : ILogWriter
    {
        public void WriteLogInfo(string txt)
        {
            ILog cLog = LogManager.GetLogger("Demo");
            cLog.Error(txt);
        }
    }
}
