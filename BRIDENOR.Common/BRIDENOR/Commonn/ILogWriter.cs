/*
 * Declares a one-method contract for writing an informational text line to a log.
 */
using System.Security.Principal;
using System.Web.Configuration;

namespace BRIDENOR.Commonn
{
    public interface ILogWriter
    {
        void WriteLogInfo(string txt);
    }
}
