extern alias server;
using System;
using System.ComponentModel;
using System.Configuration;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: TestFramework("BravaTia.Tests.ServerStandIn", "BravaTia.Tests")]

namespace BravaTia.Tests
{
    /// <summary>
    /// Hosts the server stand-in (stubs/Server) at the port of the ServerUrl setting for the whole
    /// run and closes it after; where the port is taken (a stand-in started by hand), the run uses that one.
    /// </summary>
    public class ServerStandIn : XunitTestFramework
    {
        public ServerStandIn(IMessageSink messageSink) : base(messageSink)
        {
            try
            {
                DisposalTracker.Add(server::BravaTia.Server.Program.Start(new Uri(ConfigurationManager.AppSettings["ServerUrl"]).Port));
            }
            catch (Win32Exception)
            {
            }
        }
    }
}
