/*
 * Exposes the DalAssmblyname app setting as a public static string, read once at type
 * initialization.
 */
using System.Configuration;

namespace BRIDENOR.DALFactory
{
    public class StaticDalFactory
    {
        public static string assmblyname = ConfigurationManager.AppSettings["DalAssmblyname"];
    }
}
