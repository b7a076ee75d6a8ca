using System.Xml.Linq;
using Xunit;

namespace ScoreVisualizer.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartWritesBothFilesOpensThePortalAndMonitors()
        {
            using (var app = new App())
            {
                Assert.Equal("danoni", XElement.Parse(app.Xml("mydata.xml")).Name.LocalName);
                XElement general = XElement.Parse(app.Xml("setting.xml")).Element("general");
                Assert.Matches(@"^-?\d+,-?\d+$", general.Element("location").Value);
                Assert.Matches(@"^\d+x\d+$", general.Element("size").Value);
                Assert.Equal("bottom", general.Element("vsScoreLocation").Value);
                Assert.Equal("監視中...", app.Text("btnSearch"));

                string url = Pages.Serve("/start.html", "<html><body>hello</body></html>");
                app.Open(url);
                Assert.Equal("\"hello\"", app.Js("document.body.innerText"));
            }
        }
    }
}
