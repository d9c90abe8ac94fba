/*
 * Checks that the static shared collections, defaults and enum values are usable without setup.
 */
using System.Collections.Generic;
using Ping.EntityFramework.BaseSystem.Entity;
using Xunit;

namespace Ping.EntityFramework.Common.Tests
{
    public class SharedStateTests
    {
        [Fact]
        public void SharedStateIsReadyForCallers()
        {
            GlobaData.ModuleList = new List<Sys_Module> { new Sys_Module() };
            GlobaData.UserRoles[System.Guid.NewGuid()] = "admin";
            Assert.Equal(DataBaseType.SqlServer, new DbExtentConfig().DbType);
            // The handler is called with two arguments, so its third parameter, memo, defaults to
            // null and the lambda returns true.
            SystemInfo.OnExceptionEvent = (source, errorText, memo) => memo == null;
            Assert.True(SystemInfo.OnExceptionEvent("source", "error"));
            Assert.Equal((int)ItemValueType.Boolean, (int)ConfigValueType.布尔值);
        }
    }
}
