/*
 * Tests the visualizers registered for Message, OperationContext and ServiceSecurityContext by
 * reading their tree or grid. The message test checks that headers and properties appear by name
 * and that unset addressing headers get no node. The operation context test opens a real loopback
 * host and channel so OperationContext.Current exists. The security context test hosts a proxy
 * built from null.
 */
using System;
using System.Drawing;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using BrabeZa;
using Xunit;

namespace Visualizers.Tests
{
    public class MessageVisualizerTests
    {
        [Fact]
        public void ShowsHeadersAndPropertiesOfALiveMessage()
        {
            Message msg = Message.CreateMessage(MessageVersion.Soap12WSAddressingAugust2004, "URN:Test", new Point(12, 13));
            msg.Properties.Add("TestProperty", new Point(1, 2));
            msg.Properties.Add("HelloProperty", "Hello...");
            // MessageHeader<string> takes content, mustUnderstand, actor and relay.
            // GetUntypedHeader then gives it the name PRIDEREX, which is the text the tree node
            // shows.
            msg.Headers.Add(new MessageHeader<string>("TestHeader", false, "PRIDEREX", false).GetUntypedHeader("PRIDEREX", "BrabeZa"));
            msg.Headers.Add(new MessageHeader<string>("TestHeader2", true, "PRIDEREX2", true).GetUntypedHeader("PRIDEREX2", "BrabeZa2"));

            var paths = VisualizerWindow.Read(msg, VisualizerWindow.TreePaths);

            Assert.Contains(@"Message\Headers\MessageHeaderInfos \PRIDEREX", paths);
            Assert.Contains(@"Message\Headers\MessageHeaderInfos \PRIDEREX2", paths);
            // Property nodes read name: value using the value's ToString, so Point(1, 2) renders
            // as {X=1,Y=2}.
            Assert.Contains(@"Message\Properties\TestProperty: {X=1,Y=2}", paths);
            Assert.Contains(@"Message\Properties\HelloProperty: Hello...", paths);
            // FaultTo, From and ReplyTo are never set on this message, and the test requires that
            // no node ends with those names.
            Assert.DoesNotContain(paths, p => p.EndsWith("FaultTo") || p.EndsWith("From") || p.EndsWith("ReplyTo"));
        }

        [Fact]
        public void ShowsTheOutgoingHeadersAndChannelOfAClientOperationContext()
        {
            Uri address;
            using (ServiceHost host = CalcHost.Open(out address))
            using (ChannelFactory<ICalc> factory = new ChannelFactory<ICalc>(new BasicHttpBinding(), new EndpointAddress(address)))
            {
                ICalc channel = factory.CreateChannel();
                // The scope sets OperationContext.Current for this channel until it is disposed.
                // The header added inside it must appear under the Outgoing Message node.
                using (new OperationContextScope((IContextChannel)channel))
                {
                    OperationContext.Current.OutgoingMessageHeaders.Add(MessageHeader.CreateHeader("Trace", "urn:test", "t-1"));

                    var paths = VisualizerWindow.Read(OperationContext.Current, VisualizerWindow.TreePaths);

                    Assert.Contains(@"Operation Context\Outgoing Message\Headers\MessageHeaderInfos \Trace", paths);
                    Assert.Contains(@"Operation Context\Channel", paths);
                }
            }
        }

        [Fact]
        public void ShowsTheNullSecurityContextOfACallWithoutSecurity()
        {
            var registration = VisualizerWindow.Registered(typeof(ServiceSecurityContext));
            // The visualizer type comes from the registration, but the base VisualizerObjectSource
            // is used, which serializes the already built proxy as it is given.
            var host = VisualizerWindow.Host(new ServiceSecurityContextProxy(null), System.Type.GetType(registration.VisualizerTypeName), typeof(Microsoft.VisualStudio.DebuggerVisualizers.VisualizerObjectSource));

            var shown = VisualizerWindow.ReadEach(host, VisualizerWindow.GridObject).Single();

            // A proxy built from null shows as the text Null in the grid's selected object.
            Assert.Equal("Null", shown.ToString());
        }
    }
}
