// Stand-in for the small helpers of MyLib, the data library the web application ships with:
// value conversion, the application's settings, a method invoker and the paging record.
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace MyLib
{
    public static class ConvertUtil
    {
        /// <summary>
        /// "" for null and DBNull.
        /// </summary>
        public static string ToString(object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        /// <summary>
        /// 0 for what doesn't parse.
        /// </summary>
        public static decimal ToDecimal(object value)
        {
            decimal result;
            return decimal.TryParse(ToString(value).Trim(), out result) ? result : 0;
        }
    }

    public static class ConfigurationManager
    {
        public static NameValueCollection AppSettings
        {
            get { return System.Configuration.ConfigurationManager.AppSettings; }
        }
    }

    public delegate object FastInvokeHandler(object target, object[] parameters);

    public static class FastInvoke
    {
        /// <summary>
        /// A compiled call of the method: the target and arguments are cast to their types, and an
        /// exception from the method comes through as it is.
        /// </summary>
        public static FastInvokeHandler GetMethodInvoker(MethodInfo methodInfo)
        {
            ParameterExpression target = Expression.Parameter(typeof(object), "target");
            ParameterExpression parameters = Expression.Parameter(typeof(object[]), "parameters");
            Expression[] arguments = methodInfo.GetParameters()
                .Select((p, i) => (Expression)Expression.Convert(Expression.ArrayIndex(parameters, Expression.Constant(i)), p.ParameterType))
                .ToArray();
            Expression call = Expression.Call(methodInfo.IsStatic ? null : Expression.Convert(target, methodInfo.DeclaringType), methodInfo, arguments);
            Expression body = methodInfo.ReturnType == typeof(void)
                ? (Expression)Expression.Block(call, Expression.Constant(null))
                : Expression.Convert(call, typeof(object));
            return Expression.Lambda<FastInvokeHandler>(body, target, parameters).Compile();
        }
    }
}

namespace MyLib.Data
{
    public class PageInfo
    {
        public int pageNum { get; set; }

        public int pageSize { get; set; }

        public int totalnum { get; set; }
    }
}
