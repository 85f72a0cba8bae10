/*
 * Tests rules the visualizer library keeps across its types: an error window when an object source
 * gets a wrong target, proxies of null, the item cutoff in BuildCollection, and back-references in
 * BuildObject. It also checks how behaviors, bindings and operation context extensions become
 * proxies or type names. The nested classes supply a readable address header, an object that
 * refers to itself, and an extension with no proxy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Web;
using TreeNode = System.Windows.Forms.TreeNode;
using BrabeZa;
using Xunit;

namespace Visualizers.Tests
{
    public class RuleTests
    {
        [Theory]
        [InlineData(typeof(Message))]
        [InlineData(typeof(ServiceHostBase))]
        [InlineData(typeof(ServiceDescription))]
        [InlineData(typeof(ChannelDispatcherCollection))]
        [InlineData(typeof(OperationContext))]
        [InlineData(typeof(ServiceSecurityContext))]
        public void AVisualizerGivenATargetItsObjectSourceDoesNotTakeOpensItsErrorWindow(Type registeredFor)
        {
            var registration = VisualizerWindow.Registered(registeredFor);
            // Each registered visualizer is run with its own object source but given a plain
            // string instead of the WCF type it was registered for.
            var show = VisualizerWindow.Host("not a WCF object", Type.GetType(registration.VisualizerTypeName), Type.GetType(registration.VisualizerObjectSourceTypeName));

            var windows = VisualizerWindow.ReadEach(show, form => form.GetType().Name);

            // Two windows are read: the message box form comes first, and the type of the window
            // opened after it is not checked.
            Assert.Equal(2, windows.Count);
            Assert.Equal("MessageBoxForm", windows[0]);
        }

        [Fact]
        public void AProxyOfNullIsNullAndShowsNull()
        {
            ChannelDispatcherProxy dispatcher = new ChannelDispatcherProxy(null);
            EndpointAddressProxy absent = new EndpointAddressProxy(null);
            // This address carries one header so that Headers has a value to check. The proxies of
            // null must still give empty collections, since Assert.Empty fails on null.
            EndpointAddressProxy present = new EndpointAddressProxy(new EndpointAddress(new Uri("http://127.0.0.1/a"), new TextAddressHeader("blue")));

            Assert.True(dispatcher.IsNull);
            Assert.Equal("Null", dispatcher.ToString());
            Assert.Empty(dispatcher.Endpoints);
            Assert.True(absent.IsNull && absent.IsEmpty);
            Assert.Empty(absent.Headers);
            Assert.False(present.IsEmpty);
            Assert.Equal("blue", present.Headers.Single().Value);
        }

        [Fact]
        public void BuildCollectionShowsThirteenItemsAndClearsFourteen()
        {
            TreeNode thirteen = new TreeNode();
            TreeNode fourteen = new TreeNode();

            // 13 items give 13 child nodes named by the item type (Int32), while 14 give none, so
            // the test pins the cutoff between 13 and 14.
            thirteen.BuildCollection(Enumerable.Range(0, 13).ToList());
            fourteen.BuildCollection(Enumerable.Range(0, 14).ToList());

            Assert.Equal(13, thirteen.Nodes.Count);
            Assert.Equal("Int32", thirteen.Nodes[0].Text);
            Assert.Equal(0, fourteen.Nodes.Count);
        }

        [Fact]
        public void BuildObjectShowsNullItemsAndKeysOfAnyTypeAndStopsWhereAPropertyLeadsBack()
        {
            TreeNode root = new TreeNode();
            Loop loop = new Loop();

            // Loop.Self returns the same object and gets no node, which leaves ByNumber and Items
            // as the only children. Key 7 becomes text "7" with tag "seven", and the items show as
            // Null and String.
            root.BuildObject(loop);

            TreeNode shown = root.Nodes.Cast<TreeNode>().Single();
            var children = shown.Nodes.Cast<TreeNode>().ToDictionary(n => n.Text);
            TreeNode seven = children["ByNumber"].Nodes.Cast<TreeNode>().Single();
            Assert.Same(loop, shown.Tag);
            Assert.Equal(new[] { "ByNumber", "Items" }, children.Keys.OrderBy(t => t));
            Assert.Equal("7", seven.Text);
            Assert.Equal("seven", seven.Tag);
            Assert.Equal(new[] { "Null", "String" }, children["Items"].Nodes.Cast<TreeNode>().Select(n => n.Text));
        }

        [Fact]
        public void ServiceBehaviorsBecomeProxiesOrTypeNamesAndAuthorizationIsDropped()
        {
            Uri address;
            using (ServiceHost host = CalcHost.Create(out address))
            {
                // The first assert checks that the host's description already holds a
                // ServiceAuthorizationBehavior before the proxy is built. The proxy must then
                // leave it out, either as a proxy or as a name.
                host.Description.Behaviors.Add(new ServiceMetadataBehavior());
                Assert.Contains(host.Description.Behaviors, b => b is ServiceAuthorizationBehavior);

                var behaviors = new ServiceDescriptionProxy(host.Description).Behaviors;

                Assert.Contains(behaviors, b => b is ServiceBehaviorAttributeProxy);
                // ServiceMetadataBehavior is expected as its type name string, so Behaviors mixes
                // proxies and strings.
                Assert.Contains("ServiceMetadataBehavior", behaviors);
                Assert.DoesNotContain(behaviors, b => b is ServiceAuthorizationBehaviorProxy || "ServiceAuthorizationBehavior".Equals(b));
            }
        }

        /// <summary>
        /// Each row pairs a binding with the proxy type the endpoint proxy is expected to pick. A
        /// CustomBinding falls back to the general BindingProxy.
        /// </summary>
        public static IEnumerable<object[]> Bindings()
        {
            yield return new object[] { new BasicHttpBinding(), typeof(BasicHttpBindingProxy) };
            yield return new object[] { new NetTcpBinding(), typeof(NetTcpBindingProxy) };
            yield return new object[] { new WSHttpBinding(), typeof(WSHttpBindingProxy) };
            yield return new object[] { new CustomBinding(new HttpTransportBindingElement()), typeof(BindingProxy) };
        }

        [Theory]
        [MemberData(nameof(Bindings))]
        public void AnEndpointGetsTheBindingProxyOfItsBindingType(Binding binding, Type proxyType)
        {
            // ContractDescription.GetContract builds the ICalc description directly, without a
            // service host.
            ServiceEndpoint endpoint = new ServiceEndpoint(ContractDescription.GetContract(typeof(ICalc)), binding, new EndpointAddress("http://127.0.0.1/calc"));

            Assert.Equal(proxyType, new ServiceEndpointProxy(endpoint).Binding.GetType());
        }

        [Fact]
        public void AWebOperationContextExtensionBecomesAProxyAndOthersTheirTypeName()
        {
            // The channel is never called. It only gives the scope an OperationContext to attach
            // extensions to.
            using (ChannelFactory<ICalc> factory = new ChannelFactory<ICalc>(new BasicHttpBinding(), new EndpointAddress("http://127.0.0.1/calc")))
            using (new OperationContextScope((IContextChannel)factory.CreateChannel()))
            {
                OperationContext.Current.Extensions.Add(new WebOperationContext(OperationContext.Current));
                OperationContext.Current.Extensions.Add(new OtherExtension());

                var extensions = new OperationContextProxy(OperationContext.Current).Extensions;

                // WebOperationContext must appear as exactly one WebOperationContextProxy, and
                // OtherExtension as its type name.
                Assert.Single(extensions.OfType<WebOperationContextProxy>());
                Assert.Contains("OtherExtension", extensions);
            }
        }

        /// <summary>A header whose element Mono's AddressHeader.GetValue&lt;string&gt; can read.</summary>
        class TextAddressHeader : AddressHeader
        {
            readonly string text;
            public TextAddressHeader(string text) { this.text = text; }
            /// <summary>
            /// The name string in the serialization namespace is the root element
            /// DataContractSerializer uses for a string, so the text written below reads back as
            /// the value.
            /// </summary>
            public override string Name { get { return "string"; } }
            public override string Namespace { get { return "http://schemas.microsoft.com/2003/10/Serialization/"; } }
            protected override void OnWriteAddressHeaderContents(System.Xml.XmlDictionaryWriter writer) { writer.WriteString(text); }
        }

        /// <summary>
        /// Object graph for BuildObject: Self leads back to the same object, and each collection
        /// getter builds a new collection on every call.
        /// </summary>
        class Loop
        {
            public Loop Self { get { return this; } }
            /// <summary>
            /// The int key checks that dictionary keys that are not strings are shown too.
            /// </summary>
            public Dictionary<int, string> ByNumber { get { return new Dictionary<int, string> { { 7, "seven" } }; } }
            public List<string> Items { get { return new List<string> { null, "a" }; } }
        }

        /// <summary>
        /// An extension type with no proxy; Attach and Detach do nothing.
        /// </summary>
        class OtherExtension : IExtension<OperationContext>
        {
            public void Attach(OperationContext owner) { }
            public void Detach(OperationContext owner) { }
        }
    }
}
