/*
 * Stores and reads objects in the process-wide ASP.NET HttpRuntime cache by string key,
 * implementing ICacheWriter. Both SetCache overloads remove any existing entry first and then
 * insert through the matching AddCache overload.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Caching;

namespace BRIDENOR.Common.Cache
{
    public class HttpRuntimeCacheWriter : ICacheWriter
    {

        public void AddCache(string key, object value, DateTime expDate)
        {
            // The entry expires absolutely at expDate; TimeSpan.Zero as the sliding window means
            // no sliding expiration.
            System.Web.HttpRuntime.Cache.Insert(key, value, null, expDate, TimeSpan.Zero);
        }

        public void AddCache(string key, object value)
        {
            System.Web.HttpRuntime.Cache.Insert(key, value);
        }

        public object GetCache(string key)
        {
            return System.Web.HttpRuntime.Cache[key];
        }

        public T GetCache<T>(string key)
        {
            // The cast throws if the stored object is of another type, or if the key is missing
            // and T is a value type.
            return (T)System.Web.HttpRuntime.Cache[key];
        }

        public void SetCache(string key, object value, DateTime extDate)
        {
            System.Web.HttpRuntime.Cache.Remove(key);
            AddCache(key, value, extDate);
        }

        public void SetCache(string key, object value)
        {
            System.Web.HttpRuntime.Cache.Remove(key);
            AddCache(key, value);
        }
    }
}
