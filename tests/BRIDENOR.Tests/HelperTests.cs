using System;
using BRIDENOR.DALFactory;
using BRIDENOR.Model;
using Xunit;

namespace BRIDENOR.Tests
{
    public class HelperTests
    {
        [Fact]
        public void PaginationTotalRoundsUp()
        {
            Assert.Equal(3, new Pagination { records = 25, rows = 10 }.total);
            Assert.Equal(2, new Pagination { records = 20, rows = 10 }.total);
            Assert.Equal(0, new Pagination { records = 0, rows = 10 }.total);
        }

        [Fact]
        public void StaticDalFactoryReadsTheSetting()
        {
            Assert.Equal("BRIDENOR.EFDAL", StaticDalFactory.assmblyname);
        }
    }
}
