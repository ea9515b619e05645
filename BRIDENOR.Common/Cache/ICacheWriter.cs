using System;

namespace BRIDENOR.Common.Cache
{
    /// <summary>
    /// Cache store: entries added with or without an expiry date, read back by key, and replaced.
    /// </summary>
    public interface ICacheWriter
    {
        void AddCache(string key, object value, DateTime expDate);

        void AddCache(string key, object value);

        object GetCache(string key);

        T GetCache<T>(string key);

        void SetCache(string key, object value, DateTime extDate);

        void SetCache(string key, object value);
    }
}
