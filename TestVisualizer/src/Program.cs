/*
 * Runs several debugger visualizers outside the debugger. It opens a WCF host for Echo, then wraps
 * a hand-built SOAP message, the host, its description and a client endpoint each in a proxy
 * object, and shows the matching visualizer through TestShowVisualizer. Echo's operations do the
 * same for the operation or security context of the call being served.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Drawing;
using BrabeZa;
using Microsoft.VisualStudio.DebuggerVisualizers;

namespace TestVisualizer
{
    class Program
    {
        static void Main(string[] args)
        {
            using (ServiceHost host = new ServiceHost(typeof(Echo)))
            {
                // The host is opened before any test so that TestServiceHost and
                // TestServiceDescription see it in its running state.
                host.Open();

                TestMessage();
                TestServiceHost(host);
                TestServiceDescription(host);
                TestServiceEndpoint();

                // Waiting for a key keeps the host open; leaving the using block then disposes it.
                Console.ReadKey();
            }
        }
        static void TestMessage()
        {
            Message msg = Message.CreateMessage(MessageVersion.Soap12WSAddressingAugust2004, "URN:Test", new Point(12, 13));
            msg.Properties.Add("TestProperty", new Point(1, 2));
            msg.Properties.Add("HelloProperty", "Hello...");
            // MessageHeader arguments are content, mustUnderstand, actor and relay, and
            // GetUntypedHeader supplies name and namespace, so this header is named PRIDEREX in
            // namespace BrabeZa and carries the text TestHeader.
            msg.Headers.Add(new MessageHeader<string>("TestHeader", false, "PRIDEREX", false).GetUntypedHeader("PRIDEREX", "BrabeZa"));
            // Unlike the previous header, this one sets both mustUnderstand and relay to true.
            msg.Headers.Add(new MessageHeader<string>("TestHeader2", true, "PRIDEREX2", true).GetUntypedHeader("PRIDEREX2", "BrabeZa2"));
            Console.WriteLine(msg);
            TestShowVisualizer(new MessageProxy(msg), typeof(MessageVisualizer));
        }
        static void TestServiceHost(ServiceHost host)
        {
            TestShowVisualizer(new ServiceHostProxy(host), typeof(ServiceHostVisualizer));
        }
        static void TestServiceDescription(ServiceHost host)
        {
            TestShowVisualizer(new ServiceDescriptionProxy(host.Description), typeof(ServiceDescriptionVisualizer));
        }
        static void TestServiceEndpoint()
        {
            // The string names an endpoint configuration, so the client endpoint is read from the
            // application's configuration file.
            ChannelFactory<IEcho> channelFactory = new ChannelFactory<IEcho>("ClientEP");
            channelFactory.CreateChannel();
            TestShowVisualizer(new ServiceEndpointProxy(channelFactory.Endpoint), typeof(ProxyVisualizer));
        }
        public static void TestShowVisualizer(object objectToVisualize, Type visualizer)
        {
            new VisualizerDevelopmentHost(objectToVisualize, visualizer).ShowVisualizer();
        }
    }
    [ServiceContract]
    interface IEcho
    {
        [OperationContract]
        string Send(string msg);
        [OperationContract]
        User EchoUser(User u);
    }
    [ServiceContract]
    interface IEcho2
    {
        [OperationContract]
        string Send2(string msg);
    }

    /// <summary>
    /// Exception details from the operations are sent back to clients in faults.
    /// </summary>
    [ServiceBehavior(IncludeExceptionDetailInFaults = true)]
    class Echo : IEcho, IEcho2
    {
        public string Send(string msg)
        {
            // OperationContext.Current is only set while an operation runs, so it is captured here
            // inside the call.
            Program.TestShowVisualizer(new OperationContextProxy(OperationContext.Current), typeof(OperationContextVisualizer));
            return msg;
        }


        public string Send2(string msg)
        {
            Program.TestShowVisualizer(new OperationContextProxy(OperationContext.Current), typeof(OperationContextVisualizer));
            return msg;
        }

        public User EchoUser(User u)
        {
            TestServiceSecurityContext(ServiceSecurityContext.Current);
            return u;
        }
        static void TestServiceSecurityContext(ServiceSecurityContext ssc)
        {
            Program.TestShowVisualizer(new ServiceSecurityContextProxy(ssc), typeof(ServiceSecurityContextVisualizer));
        }
        static void TestOperationContext(OperationContext oc)
        {
            Program.TestShowVisualizer(new OperationContextProxy(oc), typeof(OperationContextVisualizer));
        }
    }
}
