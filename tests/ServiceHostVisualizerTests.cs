/*
 * Tests the service-side visualizers against a CalcHost on loopback: the host's grid proxy, the
 * description tree, and the channel dispatcher tree and XML. The last test adds an instance
 * context initializer behavior before opening the host. It makes one Add call so the initializer
 * runs, captures console output to confirm that it ran, then checks that the dispatch runtime
 * proxy names the initializer.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using BrabeZa;
using PRIDEREX;
using Xunit;

namespace Visualizers.Tests
{
    public class ServiceHostVisualizerTests
    {
        [Fact]
        public void ShowsTheStateAndBaseAddressOfAnOpenHost()
        {
            Uri address;
            using (ServiceHost host = CalcHost.Open(out address))
            {
                // Read picks the registration whose target type the live host is an instance of.
                // State is Opened because CalcHost.Open has already opened the host.
                var shown = (ServiceHostProxy)VisualizerWindow.Read(host, VisualizerWindow.GridObject);

                Assert.Equal(CommunicationState.Opened, shown.State);
                Assert.Equal(host.BaseAddresses.Single(), shown.BaseAddresses.Single());
            }
        }

        [Fact]
        public void ShowsTheEndpointBindingSecurityContractAndOperationsOfADescription()
        {
            Uri address;
            using (ServiceHost host = CalcHost.Open(out address))
            {
                var paths = VisualizerWindow.Read(host.Description, VisualizerWindow.TreePaths);

                string endpoint = @"Service Description \Endpoints\" + address;
                Assert.Contains(endpoint + @"\Binding\Security", paths);
                Assert.Contains(endpoint + @"\Contract: ICalc\Operations\Add", paths);
            }
        }

        [Fact]
        public void ShowsTheDispatchOperationsOfEachEndpointDispatcher()
        {
            Uri address;
            using (ServiceHost host = CalcHost.Open(out address))
            {
                var shown = VisualizerWindow.Read(host.ChannelDispatchers, form => new
                {
                    Paths = VisualizerWindow.TreePaths(form),
                    Xml = ((ChannelDispatchersCollectionProxy)VisualizerWindow.GridObject(form)).ChannelDispatchersXml
                });

                // EndsWith leaves the upper part of the dispatcher path unchecked and requires
                // only the ICalc dispatch operation chain below it.
                Assert.Contains(shown.Paths, p => p.EndsWith(@"\Endpoint Dispatcher: ICalc\Dispatch Runtime\Dispatch Operations\Add"));
                Assert.Contains("ContractName=\"ICalc\"", shown.Xml);
            }
        }

        [Fact]
        public void RunsTheInstanceContextInitializerAndNamesItInTheDispatchRuntime()
        {
            Uri address;
            using (ServiceHost host = CalcHost.Create(out address))
            {
                // The behavior is added before Open, because endpoint behaviors are applied to the
                // dispatch runtime when the host opens.
                host.Description.Endpoints.Single().Behaviors.Add(new E4DIInstanceContextInitializerBehavior());
                host.Open();
                TextWriter console = Console.Out;
                StringWriter written = new StringWriter();
                // Console output is redirected so the initializer's text can be checked. The
                // finally block restores it even if the call throws.
                Console.SetOut(written);
                try
                {
                    // One call creates an instance context, which makes the initializer run. The
                    // result 5 from 2 + 3 shows that the call went through.
                    using (CalcClient client = new CalcClient(address))
                        Assert.Equal(5, client.Add(2, 3));
                }
                finally { Console.SetOut(console); }

                var runtime = VisualizerWindow.Read(host.ChannelDispatchers,
                    form => (DispatchRuntimeProxy)VisualizerWindow.Nodes(form).Single(n => n.FullPath.EndsWith(@"Endpoint Dispatcher: ICalc\Dispatch Runtime")).Tag);

                Assert.Contains("InstanceCreationInitializer.Initialize", written.ToString());
                // The dispatch runtime proxy lists its initializers by type name.
                Assert.Equal(new[] { "E4DIInstanceContextInitializer" }, runtime.InstanceContextInitializers);
            }
        }
    }
}
