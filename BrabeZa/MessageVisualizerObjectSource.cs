/*
 * Object source declared on MessageProxy and WCF Message.
 */
using System.ServiceModel.Channels;
using Microsoft.VisualStudio.DebuggerVisualizers;

namespace BrabeZa
{
    public class MessageVisualizerObjectSource : VisualizerObjectSource<MessageProxy, Message>
    {
    }
}
