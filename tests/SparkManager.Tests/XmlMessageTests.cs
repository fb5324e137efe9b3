/*
 * Checks that message classes survive a round trip through XML and that the root element's name
 * alone decides which class comes back. A message is written by its own Serialize into an indented
 * UTF-8 XmlTextWriter, decoded to a string and read back by APIManager.GetObjectFromXML. The
 * second test asks XMLMessageFactory.CreateMessage directly and shows that an unknown root, a data
 * class name or text that is not XML yields null rather than a thrown exception.
 */
using System.IO;
using System.Text;
using System.Xml;
using SparkManager;
using Xunit;

namespace SparkManager.Tests
{
    public class XmlMessageTests
    {
        [Fact]
        public void MessageWithArrayAndEscapedTextComesBackAsItsClassByName()
        {
            // The selected camera mixes markup characters, quotes, an already escaped entity and a
            // non-ASCII letter, so it matches only if the writer escapes them and the reader
            // unescapes them exactly once; the two-element array checks that repeated elements
            // come back in order.
            var sent = new GetVideoCameraInfoResponse
            {
                clientId = 3, requestId = 7, statusCode = 0, reason = "ok",
                selectedCamera = "Cam <1> & \"HD\" &lt;é",
                cameraList = new[] { "Cam <1> & \"HD\" &lt;é", "USB camera" }
            };

            // As APIManager.SendXML writes a message and APIManager.OnMsgReceivedEvent reads one.
            var stream = new MemoryStream();
            var writer = new XmlTextWriter(stream, new UTF8Encoding()) { Formatting = Formatting.Indented };
            sent.Serialize(writer);
            writer.Flush();
            // The same UTF-8 encoding is used to decode, so the accented letter survives only if
            // writer and reader agree on it.
            object received = new APIManager().GetObjectFromXML(new UTF8Encoding().GetString(stream.ToArray()));

            var message = Assert.IsType<GetVideoCameraInfoResponse>(received);
            Assert.Equal(sent.selectedCamera, message.selectedCamera);
            Assert.Equal(sent.cameraList, message.cameraList);
            Assert.Equal(7, message.requestId);
            Assert.Equal("ok", message.reason);
        }

        [Fact]
        public void TheRootNameChoosesTheClassAndOtherNamesGiveNothing()
        {
            var factory = new XMLMessageFactory();
            Assert.IsType<GetSettingsResponse>(factory.CreateMessage("GetSettingsResponse"));
            Assert.Null(factory.CreateMessage("NoSuchResponse"));
            Assert.Null(factory.CreateMessage("Parameter"));   // a data class, not a message

            var manager = new APIManager();
            // A bare root with no namespace and a single field is still enough for the class to be
            // chosen.
            var bare = manager.GetObjectFromXML("<?xml version=\"1.0\"?>\n<EndSessionResponse><requestId>4</requestId></EndSessionResponse>");
            Assert.Equal(4, Assert.IsType<EndSessionResponse>(bare).requestId);
            // An unknown root gives null even when it carries a namespace attribute.
            Assert.Null(manager.GetObjectFromXML("<NoSuchEvent xmlns=\"x\"></NoSuchEvent>"));
            Assert.Null(manager.GetObjectFromXML("not xml"));
        }
    }
}
