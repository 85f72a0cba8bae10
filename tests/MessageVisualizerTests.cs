using System.Drawing;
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
            msg.Headers.Add(new MessageHeader<string>("TestHeader", false, "PRIDEREX", false).GetUntypedHeader("PRIDEREX", "BrabeZa"));
            msg.Headers.Add(new MessageHeader<string>("TestHeader2", true, "PRIDEREX2", true).GetUntypedHeader("PRIDEREX2", "BrabeZa2"));

            var texts = VisualizerWindow.Read(msg, typeof(MessageVisualizer), typeof(MessageVisualizerObjectSource), VisualizerWindow.TreeTexts);

            Assert.Contains("PRIDEREX", texts);
            Assert.Contains("PRIDEREX2", texts);
            Assert.Contains("TestProperty: {X=1,Y=2}", texts);
            Assert.Contains("HelloProperty: Hello...", texts);
        }
    }
}
