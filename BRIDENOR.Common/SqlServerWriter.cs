/*
 * Implements ILogWriter with a WriteLogInfo that ignores its text.
 */
using BRIDENOR.Commonn;

namespace BRIDENOR.Common
{
    public class SqlServerWriter:ILogWriter
    {
        public void WriteLogInfo(string txt)
        { 
        }
    }
}
