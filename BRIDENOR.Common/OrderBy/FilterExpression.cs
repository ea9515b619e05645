/*
 * Turns outside input into EFFilter arrays and passes them to DynamicExtention.Where(EFFilter[]),
 * which joins them with AND. One overload reads numbered filterdatafield, filtervalue and
 * filtercondition request parameters. The other takes every set property of a sample model and
 * matches it with like.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Web;//需可访问System.Web的程序集

namespace BRIDENOR.Common.OrderBy
{
    /// <summary>
    /// 过滤条件
    /// {{&quot;filterscount&quot;:1,&quot;filterdatafield0&quot;:&quot;FARMASK_NAME&quot;,&quot;filtervalue0&quot;:&quot;射雕&quot;,&quot;filtercondition0&quot;:&quot;Like&quot;}
    /// </summary>
    public static class FilterExpression
    {
        /// <summary>
        /// 扩展Linq的where方法
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="query">IQueryable类型集合</param>
        /// <param name="context">HttpContext</param>
        /// <returns></returns>
        public static IQueryable<T> Where<T>(this IQueryable<T> query, HttpContext context)
        {
            NameValueCollection list = context.Request.Params;
            List<EFFilter> filters = new List<EFFilter>();
            // A missing filterscount counts as 0, and a non-numeric one makes int.Parse throw. The
            // cap means filterscount 10 with only 4 request parameters reads indexes 0 to 3.
            int filterCount = Math.Min(int.Parse(list.Get("filterscount") ?? "0"), list.Count);//每个过滤条件都至少对应一个请求参数
            if (filterCount > 0)
            {
                for (var i = 0; i < filterCount; i++)
                {
                    EFFilter filter = new EFFilter();
                    // A numbered parameter that is absent comes back null and is stored as null in
                    // the filter.
                    filter.Key = list.Get("filterdatafield" + i);
                    filter.Value = list.Get("filtervalue" + i);
                    filter.Contract = list.Get("filtercondition" + i);
                    filters.Add(filter);//新增一个过滤条件
                }
            }
            // This resolves to the EFFilter[] overload; an empty list leaves the query
            // unrestricted.
            return query.Where(filters.ToArray());
        }

        /// <summary>
        /// 查询非空字段
        /// </summary>
        /// <typeparam name="T">属性类型</typeparam>
        /// <param name="query">查询集合</param>
        /// <param name="model">模型作为过滤条件</param>
        /// <returns></returns>
        public static IQueryable<T> Where<T>(this IQueryable<T> query, T model)
        {
            List<EFFilter> filters = new List<EFFilter>();
            PropertyInfo[] properties = typeof(T).GetProperties();//声明一组类型(实体类型)的属性集合
            foreach (PropertyInfo p in properties)//循环集合
            {
                // A property is skipped when it is null, prints as 0, is declared bool, or is a
                // value type equal to its default. So an int of 5 becomes the filter Name, 5,
                // like, while 0 or an unset DateTime adds nothing.
                if (p.GetValue(model, null) != null && p.GetValue(model, null).ToString() != "0" && p.PropertyType.Name != "Boolean"
                    && !(p.PropertyType.IsValueType && p.GetValue(model, null).Equals(Activator.CreateInstance(p.PropertyType))))//获取实体属性值(如有多个实例为这里有一个实例)，值类型的默认值视为未设置
                {
                    EFFilter filter = new EFFilter();
                    filter.Key = p.Name;//实体属性名称

                    filter.Value = p.GetValue(model, null).ToString();//实体属性值
                    filter.Contract = "like";
                    filters.Add(filter);//新增一个过滤条件
                }
            }

            return query.Where(filters.ToArray());
        }
    }
}
