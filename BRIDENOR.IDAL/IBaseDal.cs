using System;
using System.Linq.Expressions;

namespace BRIDENOR.IDAL
{
    /// <summary>
    /// What every data-access object offers on its own entity type. Insert, Update and Delete
    /// save at once.
    /// </summary>
    public interface IBaseDal<T> where T : class, new()
    {
        /// <summary>
        /// The first row that matches, read without change tracking, or null.
        /// </summary>
        T FindEntityByNoTracking(Expression<Func<T, bool>> whereLambda);

        int ExecuteSqlCommand(string sql, params object[] parameters);

        T Insert(T entity);

        bool Update(T entity);

        int Delete(Expression<Func<T, bool>> whereLambda);

        /// <summary>
        /// The condition "the row's FORMID equals the Guid in formid", for detail tables.
        /// </summary>
        Expression<Func<T, bool>> GetExpression(string formid);
    }
}
