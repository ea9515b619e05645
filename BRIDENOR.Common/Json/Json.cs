/*
 * Extension methods on string and object that convert between JSON text and .NET values through
 * Newtonsoft.Json: untyped objects, typed objects, lists, DataTables and JObjects. Every
 * deserializing method returns null or default(T) for null input without calling the library,
 * except ToJObject, which yields an empty object instead. Serialization writes dates through an
 * IsoDateTimeConverter whose format defaults to yyyy-MM-dd HH:mm:ss and can be replaced per call.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Data;


namespace BRIDENOR.Common.Json
{
    /// <summary>
    /// 一些关于Json的扩展方法
    /// </summary>
    public static class Json
    {
        #region Json转换模型
        /// <summary>
        /// 返回object对象
        /// </summary>
        public static object ToJson(this string json)
        {
            // Overload resolution prefers this string overload to the object one, so calling
            // ToJson on a string variable parses it; to serialize a string, cast it to object
            // first.
            if (json == null)
            {
                return null;
            }
            else
            {
                // With no target type, Newtonsoft returns LINQ-to-JSON tokens such as JObject or
                // JArray for objects and arrays.
                return JsonConvert.DeserializeObject(json);
            }
        }
        #endregion

        #region 对象转换Json格式（默认是Json标准格式YYYY-MM-DDTHH24:mm:ss如果界面转换需要格式为yyyy-MM-dd HH:mm:ss不然界面 解析不成功）
        /// <summary>
        /// 从一个数据转换模型对象返回成Json的格式
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string ToJson(this object obj)
        {
            // The format puts a space between date and time and drops fractional seconds and any
            // time zone offset.
            IsoDateTimeConverter timeConverter = new IsoDateTimeConverter { DateTimeFormat = "yyyy-MM-dd HH:mm:ss" };
            return JsonConvert.SerializeObject(obj, new IsoDateTimeConverter[] { timeConverter });
        }
        /// <summary>
        /// 从一个数据转换模型对象返回成Json的格式
        /// </summary>
        public static string ToJson(this object obj, string datetimeformats)
        {
            // datetimeformats is a .NET custom DateTime format string and is passed through
            // unchecked.
            IsoDateTimeConverter timeConverter = new IsoDateTimeConverter
            {
                DateTimeFormat = datetimeformats
            };
            return JsonConvert.SerializeObject(obj, new IsoDateTimeConverter[] { timeConverter });
        }
        #endregion

        #region Json格式转换实体对象
        /// <summary>
        /// 返回指定类型的对象
        /// </summary>
        public static T ToObject<T>(this string json)
        {
            if (json == null)
            {
                return default(T);
            }
            else
            {
                return JsonConvert.DeserializeObject<T>(json);
            }
        }
        #endregion

        #region Json格式转换List集合
        /// <summary>
        /// 返回泛型列表
        /// </summary>
        public static List<T> ToList<T>(this string json)
        {
            if (json == null)
            {
                return null;
            }
            else
            {
                // Throws if the text is not a JSON array whose items can be converted to T.
                return JsonConvert.DeserializeObject<List<T>>(json);
            }
        }
        #endregion

        #region Json格式转换DataTable
        /// <summary>
        /// 把Json转换成DataTable
        /// </summary>
        public static DataTable ToTable(this string json)
        {
            if (json == null)
            {
                return null;
            }
            else
            {
                // Expects a JSON array of flat objects; each property becomes a column.
                return JsonConvert.DeserializeObject<DataTable>(json);
            }
        } 
        #endregion

        #region 返回Jqgrid所需要的Json
        public static JObject ToJObject(this string json)
        {
            if (json == null)
            {
                // Callers can index the result without a null check.
                return JObject.Parse("{}");
            }
            else
            {
                // The removal also hits "&nbsp;" inside string values.
                json = json.Replace("&nbsp;", "");   //解决&nbsp;本身带有分号，将&nbsp转JSON对象无法识别
                // Throws a JsonReaderException if the text does not hold a JSON object, for
                // example when it is an array.
                return JObject.Parse(json);
            }
        }
        #endregion

    }
}
