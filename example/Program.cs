/*
 * Loads settings from two files into the static SystemInfo and prints a few values from each. It
 * then reads one key from the program configuration and one app parameter.
 */
using System;
using Ping.EntityFramework.Common;
using AppContext = Ping.EntityFramework.Common.AppContext;

namespace Example
{
    class Program
    {
        static void Main()
        {
            LocalConfigHelper.GetConfig();
            Console.WriteLine("Config/config.xml: user {0}, {1}, page size {2}", SystemInfo.UserName, SystemInfo.DbType, SystemInfo.PageSize);

            ConfigurationHelper.GetConfig();
            Console.WriteLine("Setting.xml: {0} {1}, {2}", SystemInfo.SoftName, SystemInfo.Version, SystemInfo.DbConectionString);

            // AppConfig is given the running program's own configuration file path explicitly.
            string exeConfig = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            Console.WriteLine("AppConfig: {0}", new AppConfig(exeConfig).GetAppConfig("AppTitle"));
            Console.WriteLine("AppContext: {0}", AppContext.GetAppParameter("CorpName"));
        }
    }
}
