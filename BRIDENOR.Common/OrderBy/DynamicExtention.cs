/*
 * Builds IQueryable filters and sorts at runtime from filter objects, property names and strings.
 * Where(EFFilter[]) joins one condition per filter with AND into a single lambda over parameter c.
 * OrderBySelf builds an OrderBy or OrderByDescending call on a property found by name. The other
 * OrderBy and Where overloads pass string expressions on to System.Linq.Dynamic. Each method
 * returns a new query from the source's provider, so nothing runs until it is enumerated.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using BRIDENOR.Common;

/// <summary>
/// 动态生成组合Lambda操作
/// </summary>
namespace BRIDENOR.Common.OrderBy
{
    using System.Linq.Dynamic;

    /// <summary>
    /// 用于设置条件
    /// </summary>
    public class EFFilter
    {
        /// <summary>
        /// 实体属性
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// 属性值
        /// </summary>
        public string Value { get; set; }
        /// <summary>
        /// 条件
        /// </summary>
        public string Contract { get; set; }
    }
    /// <summary>
    /// 动态Lambda表达式
    /// </summary>
    public static class DynamicExtention
    {
        /// <summary>
        /// 对给定泛型实体集合进行查询
        /// </summary>
        public static IQueryable<T> Where<T>(this IQueryable<T> query, EFFilter[] filters)
        {
            ParameterExpression param = DynamicLinq.CreateLambdaParam<T>("c");//根据类型创建Lambda参数，作为表达式头部
            // Starting from constant true gives the first AndAlso a left operand. With an empty
            // array the lambda becomes c => true and no row is filtered out.
            Expression totalbody = Expression.Constant(true);//定义一个恒为真的条件作为表达式主体
            foreach (var filter in filters)
                totalbody = DynamicLinq.AndAlso(totalbody, DynamicLinq.GenerateBody<T>(param, filter));
            Expression<Func<T, bool>> lambda = DynamicLinq.GenerateTypeLambda<T>(param, totalbody);//组合表达式

            return query.Where(lambda);
        }
        /// <summary>
        /// 实现类型的排序
        /// </summary>
        public static IQueryable<T> OrderBySelf<T>(this IQueryable<T> query, string orderItem, string sortType)
        {
            //排序的方法
            MethodCallExpression resultExp = null;
            // Only asc, in any letter case, sorts ascending; desc or any other text sorts
            // descending, and a null sortType throws.
            bool orderAsc = sortType.ToLower() == "asc";

            //定义一个参数化的类型
            ParameterExpression tParam = Expression.Parameter(typeof(T), "t");

            // The lookup needs an exact public property name. A name that does not match leaves
            // orderProperty null, and building the member access below then fails.
            PropertyInfo orderProperty = typeof(T).GetProperty(orderItem);

            LambdaExpression exLambda = Expression.Lambda(Expression.MakeMemberAccess(tParam, orderProperty), tParam);

            // The generic arguments are T and the property's type, so sorting by an int property
            // calls Queryable.OrderBy<T, int>. The lambda is quoted because Queryable takes it as
            // an expression tree, not a delegate.
            resultExp = Expression.Call(typeof(Queryable), orderAsc ? "OrderBy" : "OrderByDescending",
                new Type[] { typeof(T), orderProperty.PropertyType },
                query.Expression, Expression.Quote(exLambda));

            // The provider that owns the source builds the new query, so the sort is added to the
            // same query rather than run in memory.
            return query.Provider.CreateQuery<T>(resultExp);
        }


        public static IQueryable<T> OrderBy<T>(this IQueryable<T> query, string ordering, params object[] values)
        {
            if (query == null)
                throw new ArgumentNullException("query");
            return System.Linq.Dynamic.DynamicQueryable.OrderBy(query, ordering, values);
        }
        public static IQueryable<T> Where<T>(this IQueryable<T> source, string predicate, params object[] values)
        {
            if (source == null)
                throw new ArgumentNullException("source");
            return System.Linq.Dynamic.DynamicQueryable.Where(source, predicate, values);
        }
    }
}
