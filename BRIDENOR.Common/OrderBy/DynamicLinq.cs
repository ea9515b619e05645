/*
 * Builds the parts of a predicate over T from EFFilter entries: a parameter, one body per filter,
 * AndAlso to join bodies, and a typed lambda around the result. The one ParameterExpression from
 * CreateLambdaParam must be passed to every GenerateBody call and then to GenerateTypeLambda,
 * because the lambda binds only that parameter object.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;

namespace BRIDENOR.Common.OrderBy
{
    /// <summary>
    /// 构造EFFilter条件的Lambda表达式
    /// </summary>
    public static class DynamicLinq
    {
        /// <summary>
        /// 创建Lambda参数
        /// </summary>
        public static ParameterExpression CreateLambdaParam<T>(string name)
        {
            return Expression.Parameter(typeof(T), name);
        }

        public static Expression AndAlso(Expression left, Expression right)
        {
            return Expression.AndAlso(left, right);
        }

        /// <summary>
        /// "like"（不分大小写）在字符串属性上为包含，其余条件为相等，值转换为属性的类型；未指定属性的条件恒为真
        /// </summary>
        public static Expression GenerateBody<T>(ParameterExpression param, EFFilter filter)
        {
            // A null or empty Key gives constant true, so joining it with AndAlso leaves the other
            // conditions unchanged.
            if (string.IsNullOrEmpty(filter.Key))
            {
                return Expression.Constant(true);
            }
            // GetProperty matches Key case-sensitively against public properties. A Key that names
            // none gives null, and Expression.Property then throws.
            PropertyInfo property = typeof(T).GetProperty(filter.Key);
            Expression left = Expression.Property(param, property);
            if (property.PropertyType == typeof(string) && string.Equals(filter.Contract, "like", StringComparison.OrdinalIgnoreCase))
            {
                return Expression.Call(left, typeof(string).GetMethod("Contains", new Type[] { typeof(string) }), Expression.Constant(filter.Value));
            }
            // The text is parsed with the invariant culture, so "3" for an int property becomes 3.
            // Typing the constant as the property type lets Equal build for nullable properties
            // too.
            object value = TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(filter.Value);
            return Expression.Equal(left, Expression.Constant(value, property.PropertyType));
        }

        public static Expression<Func<T, bool>> GenerateTypeLambda<T>(ParameterExpression param, Expression body)
        {
            return Expression.Lambda<Func<T, bool>>(body, param);
        }
    }
}
