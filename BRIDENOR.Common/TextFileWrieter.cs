/*
 * Implements ILogWriter; WriteLogInfo accepts text and does nothing with it.
 */
namespace BRIDENOR.Common
{
    public class TextFileWrieter : BRIDENOR.Commonn.ILogWriter
    {
        public void WriteLogInfo(string txt)
        {

        }
    }

}
