using System;
using System.IO;
using System.Threading;
using System.Web;
using BRIDENOR.Common.Cache;
using BRIDENOR.Common.OrderBy;
using BRIDENOR.Tests;
using Xunit;

namespace BRIDENOR.Web.Tests
{
    /// <summary>
    /// What runs through System.Web. Under Mono, System.Web's runtime takes over the process's
    /// configuration for web.config, so these run apart from the tests that read App.config.
    /// </summary>
    public class WebTests
    {
        [Fact]
        public void CacheWriterAddsReadsReplacesAndExpires()
        {
            ICacheWriter cache = new HttpRuntimeCacheWriter();
            cache.AddCache("plain", "one");
            cache.AddCache("dated", 5, DateTime.Now.AddMinutes(5));
            Assert.Equal("one", cache.GetCache("plain"));
            Assert.Equal(5, cache.GetCache<int>("dated"));
            cache.SetCache("plain", "two");
            cache.SetCache("dated", 6, DateTime.Now.AddMinutes(5));
            Assert.Equal("two", cache.GetCache<string>("plain"));
            Assert.Equal(6, cache.GetCache("dated"));
            cache.AddCache("gone", "x", DateTime.Now.AddMilliseconds(200));
            Thread.Sleep(400);
            Assert.Null(cache.GetCache("gone"));
        }

        [Fact]
        public void WhereWithHttpContextReadsTheGridRequest()
        {
            var request = new HttpRequest("", "http://localhost/grid", "filterscount=2&filterdatafield0=Project_Name_EN&filtervalue0=lant&filtercondition0=Like"
                + "&filterdatafield1=Project_Source&filtervalue1=1&filtercondition1=EQUAL");
            var context = new HttpContext(request, new HttpResponse(TextWriter.Null));
            Assert.Equal(new[] { "Water Plant" }, HelperTests.Names(HelperTests.Projects().Where(context)));
            request = new HttpRequest("", "http://localhost/grid", "filterscount=1000000&filterdatafield0=Project_Source&filtervalue0=2&filtercondition0=EQUAL");
            Assert.Equal(new[] { "Steel plant", "Airport" }, HelperTests.Names(HelperTests.Projects().Where(new HttpContext(request, new HttpResponse(TextWriter.Null)))));
        }
    }
}
