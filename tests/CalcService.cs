/*
 * Defines a one-operation WCF calculator contract, the service that implements it and a client for
 * it. CalcHost hosts the service over BasicHttpBinding on loopback at a port that was free when
 * probed. Tests call Create when they must add behaviors before opening, or Open to get a host
 * that is already listening.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;

namespace Visualizers.Tests
{
    [ServiceContract]
    public interface ICalc
    {
        [OperationContract]
        int Add(int a, int b);
    }

    public class Calc : ICalc
    {
        public int Add(int a, int b) { return a + b; }
    }

    public class CalcClient : ClientBase<ICalc>, ICalc
    {
        public CalcClient(Uri address) : base(new BasicHttpBinding(), new EndpointAddress(address)) { }

        public int Add(int a, int b) { return Channel.Add(a, b); }
    }

    /// <summary>A Calc service on 127.0.0.1 at a free port.</summary>
    static class CalcHost
    {
        public static ServiceHost Create(out Uri address)
        {
            // Binding to port 0 makes the OS choose a free port. The listener is stopped at once
            // so the service host can bind that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Uri baseAddress = new Uri("http://127.0.0.1:" + port + "/");
            address = new Uri(baseAddress, "calc");
            ServiceHost host = new ServiceHost(typeof(Calc), baseAddress);
            host.AddServiceEndpoint(typeof(ICalc), new BasicHttpBinding(), "calc");
            return host;
        }

        public static ServiceHost Open(out Uri address)
        {
            ServiceHost host = Create(out address);
            host.Open();
            return host;
        }
    }
}
