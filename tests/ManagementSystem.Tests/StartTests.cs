using System;
using System.Configuration;
using Xunit;

namespace ManagementSystem.Tests
{
    public class StartTests
    {
        [Fact]
        public void ConfigIsRead()
        {
            Assert.Equal("XML/", ConfigurationManager.AppSettings["XMLFilePath"]);
        }
    }
}
