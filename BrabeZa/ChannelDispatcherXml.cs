/*
 * Turns a ChannelDispatcherCollection into a three-level XML tree of dispatcher, endpoint
 * dispatcher and dispatch operation. The whole tree is built in one LINQ to XML expression inside
 * the constructor, and Xml holds the resulting text.
 */
using System;
using System.Linq;
using System.ServiceModel.Dispatcher;
using System.Xml.Linq;

namespace BrabeZa
{
    /// <summary>
    /// Writes the channel dispatchers as XML when built and keeps only the text, so it survives
    /// serialization.
    /// </summary>
    [Serializable]
    public sealed class ChannelDispatcherXml
    {
        public ChannelDispatcherXml(ChannelDispatcherCollection list)
        {
            // OfType drops any collection entry that is not a ChannelDispatcher. Each nested query
            // becomes child elements, so a dispatcher with no endpoints yields an element carrying
            // only its ListenUri attribute.
            XElement root = new XElement("ChannelDispatchers",
                from cd in list.OfType<ChannelDispatcher>()
                select new XElement("ChannelDispatcher",
                    new XAttribute("ListenUri", cd.Listener.Uri),
                    from ed in cd.Endpoints
                    select new XElement("EndpointDispatcher",
                        new XAttribute("ContractName", ed.ContractName),
                        new XAttribute("ContractNamespace", ed.ContractNamespace),
                        new XAttribute("Address", ed.EndpointAddress.Uri),
                        from op in ed.DispatchRuntime.Operations
                        select new XElement("DispatchOperation",
                            new XAttribute("Name", op.Name),
                            new XAttribute("Action", op.Action)))));
            // XElement.ToString gives indented text; an empty collection, for example, yields
            // <ChannelDispatchers />.
            this.Xml = root.ToString();
        }

        public string Xml { get; private set; }
    }
}
