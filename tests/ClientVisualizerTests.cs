/*
 * Tests the client-side visualizers. It shows an endpoint taken from a ChannelFactory and one
 * taken from a ClientBase through the development host and checks their tree paths. It also checks
 * that the binding object source serializes a binding's element type names in stack order. No
 * service host is opened here, so the loopback address is only displayed.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Security;
using System.ServiceModel;
using System.ServiceModel.Channels;
using BrabeZa;
using Microsoft.VisualStudio.DebuggerVisualizers;
using Xunit;

namespace Visualizers.Tests
{
    public class ClientVisualizerTests
    {
        [Fact]
        public void ShowsTheAddressBindingAndContractOfAClientEndpoint()
        {
            using (ChannelFactory<ICalc> factory = new ChannelFactory<ICalc>(new BasicHttpBinding(), new EndpointAddress("http://127.0.0.1:8731/calc")))
            {
                // Setting the Add request's ProtectionLevel explicitly is what makes
                // HasProtectionLevel true on the MessageDescriptionProxy found at that tree node.
                factory.Endpoint.Contract.Operations.Single().Messages[0].ProtectionLevel = ProtectionLevel.None;
                var show = VisualizerWindow.Host(new ServiceEndpointProxy(factory.Endpoint), typeof(ProxyVisualizer), typeof(VisualizerObjectSource));
                // TreeNode.FullPath joins node texts with the default backslash separator, so
                // every expected path starts with the root text followed by the endpoint address
                // node.
                string endpoint = @"Client - Service Endpoint \Endpoints\http://127.0.0.1:8731/calc";

                // ReadEach returns one result per window shown, so Single also asserts that
                // exactly one window opened.
                var shown = VisualizerWindow.ReadEach(show, form => new
                {
                    Paths = VisualizerWindow.TreePaths(form),
                    Request = (MessageDescriptionProxy)VisualizerWindow.Nodes(form).Single(n => n.FullPath == endpoint + @"\Contract: ICalc\Operations\Add\Messages\http://tempuri.org/ICalc/Add").Tag
                }).Single();

                Assert.Contains(endpoint + @"\Address", shown.Paths);
                Assert.Contains(endpoint + @"\Binding\BindingElements\HttpTransportBindingElement", shown.Paths);
                Assert.Contains(endpoint + @"\Contract: ICalc\Operations\Add", shown.Paths);
                Assert.True(shown.Request.HasProtectionLevel);
            }
        }

        [Fact]
        public void ShowsTheEndpointOfAClientBase()
        {
            using (CalcClient client = new CalcClient(new Uri("http://127.0.0.1:8731/calc")))
            {
                var show = VisualizerWindow.Host(new ClientBaseProxy<ICalc>(client), typeof(ClientBaseVisualizer<ICalc>), typeof(VisualizerObjectSource));

                var paths = VisualizerWindow.ReadEach(show, VisualizerWindow.TreePaths).Single();

                Assert.Contains(@"Client - Service Endpoint \Endpoints\http://127.0.0.1:8731/calc\Contract: ICalc", paths);
            }
        }

        [Fact]
        public void SnapshotsTheBindingElementsInOrder()
        {
            CustomBinding binding = new CustomBinding(new BinaryMessageEncodingBindingElement(), new TcpTransportBindingElement());
            MemoryStream data = new MemoryStream();

            new BindingVisualizerObjectSource().GetData(binding, data);
            // Writing leaves the MemoryStream positioned at its end, so it must be rewound before
            // Deserialize can read it.
            data.Position = 0;
            // The object source sends a BindingProxy rather than the CustomBinding. Its
            // BindingElements holds type names in construction order, encoder first and transport
            // last.
            var shown = (BindingProxy)VisualizerObjectSource.Deserialize(data);

            Assert.Equal(new[] { "BinaryMessageEncodingBindingElement", "TcpTransportBindingElement" }, shown.BindingElements);
        }
    }
}
