/*
 * Generic Entity Framework data access for one entity type. Every call goes through the DbContext
 * that DbContextFactory returns for the current call, so DALs used in one call share its change
 * tracking. Reads are untracked, writes save within the same call, and GetExpression builds a
 * FORMID equality predicate for callers.
 */
using System;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using BRIDENOR.IDAL;

namespace BRIDENOR.EFDAL
{
    /// <summary>
    /// Data access on the context of the current call. Insert, Update and Delete save at once, so
    /// a caller's TransactionScope covers them and save errors surface from the call itself.
    /// </summary>
    public class BaseDal<T> : IBaseDal<T> where T : class, new()
    {
        public DbContext Db
        {
            get { return DbContextFactory.GetcurrentDbContext(); }
        }

        public T FindEntityByNoTracking(Expression<Func<T, bool>> whereLambda)
        {
            // Returns the first match, or null when there is none. Because of AsNoTracking, a
            // later SaveChanges does not save edits to the returned entity.
            return Db.Set<T>().AsNoTracking().Where(whereLambda).FirstOrDefault();
        }

        public int ExecuteSqlCommand(string sql, params object[] parameters)
        {
            return Db.Database.ExecuteSqlCommand(sql, parameters);
        }

        public T Insert(T entity)
        {
            Db.Set<T>().Add(entity);
            Db.SaveChanges();
            return entity;
        }

        public bool Update(T entity)
        {
            // Marking the entity Modified attaches it if it is detached and writes every column.
            // The result is false when nothing was saved.
            Db.Entry(entity).State = EntityState.Modified;
            return Db.SaveChanges() > 0;
        }

        public int Delete(Expression<Func<T, bool>> whereLambda)
        {
            DbSet<T> set = Db.Set<T>();
            // Matching rows are loaded and then removed. With no matches nothing is saved, and the
            // call returns 0.
            set.RemoveRange(set.Where(whereLambda));
            return Db.SaveChanges();
        }

        public Expression<Func<T, bool>> GetExpression(string formid)
        {
            ParameterExpression row = Expression.Parameter(typeof(T), "u");
            // T needs a property named FORMID. The constant takes that property's type, and formid
            // must parse as a Guid or the Guid constructor throws.
            MemberExpression property = Expression.Property(row, "FORMID");
            Expression value = Expression.Constant(new Guid(formid), property.Type);
            return Expression.Lambda<Func<T, bool>>(Expression.Equal(property, value), row);
        }
    }
}
