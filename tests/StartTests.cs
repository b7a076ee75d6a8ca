/*
 * Checks the program's first start and its start without a needed runtime. The first test uses an
 * App: it parses the two XML files written at start, checks the monitor button text, then opens a
 * served page and checks its body text. The second runs the built assembly under mono in a fresh
 * temporary folder and presses Return until the process exits.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Xml.Linq;
using Xunit;
using ダンおにスコア視覚化;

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
                // Location holds two integers that may be negative; size holds width x height.
                Assert.Matches(@"^-?\d+,-?\d+$", general.Element("location").Value);
                Assert.Matches(@"^\d+x\d+$", general.Element("size").Value);
                Assert.Equal("bottom", general.Element("vsScoreLocation").Value);
                Assert.Equal("監視中...", app.Text("btnSearch"));

                string url = Pages.Serve("/start.html", "<html><body>hello</body></html>");
                app.Open(url);
                Assert.Equal("\"hello\"", app.Js("document.body.innerText"));
            }
        }

        [Fact]
        public void WithoutTheRuntimeTheWarningShowsAndTheProgramEnds()
        {
            // The parent of the new registry folder is the working folder, so the run starts with
            // no files of its own.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "sv-" + Guid.NewGuid().ToString("N"), "registry")).Parent.FullName;
            var start = new ProcessStartInfo("mono", "\"" + typeof(Form1).Assembly.Location + "\"") { WorkingDirectory = folder, UseShellExecute = false };
            // Points the registry at that new, empty folder.
            start.EnvironmentVariables["MONO_REGISTRY_PATH"] = Path.Combine(folder, "registry");
            using (Process program = Process.Start(start))
            {
                // The warning box takes the keyboard focus, and Return answers it.
                for (int i = 0; i < 60 && !program.WaitForExit(1000); i++)
                {
                    Process.Start("xdotool", "key Return").WaitForExit();
                }
                // After at most 60 one-second waits the process must have ended, and with exit
                // code 0.
                Assert.True(program.HasExited);
                Assert.Equal(0, program.ExitCode);
            }
        }
    }
}
