using System.Data.Entity;
using System.Runtime.Remoting.Messaging;
using BRIDENOR.Model;

namespace BRIDENOR.EFDAL
{
    /// <summary>
    /// Gives each logical call a single shared context, kept the way DbSessionFactory keeps the
    /// session, so every data-access object of one call works on the same context.
    /// </summary>
    public class DbContextFactory
    {
        public static DbContext GetcurrentDbContext()
        {
            DbContext dbContext = CallContext.GetData("DbContext") as DbContext;
            if (dbContext == null)
            {
                dbContext = new BRIDENOREntities();
                CallContext.SetData("DbContext", dbContext);
            }
            return dbContext;
        }
    }
}
