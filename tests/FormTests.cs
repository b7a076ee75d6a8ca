/*
 * Tests of Form1 that each start the real form through App, in a fresh folder or a reused one, and
 * drive it by control names from the test thread. Pages supplies the web pages on a loopback
 * server. Results are read back from control text and positions, from mydata.xml and setting.xml
 * in the working folder, from the clipboard and from captured console output. A button that opens
 * a message box is clicked through BeginInvoke, so that App.Ui returns before the modal box blocks
 * the UI thread, and App.Answer then presses the box's button.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;
using static ScoreVisualizer.Tests.WatchTests;

namespace ScoreVisualizer.Tests
{
    /// <summary>
    /// Jobs 2 to 4 and 9 to 15: the browser controls, the saved charts, the edits and the panels.
    /// </summary>
    public class FormTests
    {
        /// <summary>
        /// Builds one mydata.xml content entry with a single section at difficulty "7 key /
        /// Normal", length 6000 and notes 5+2; best score and shift default to "Unplayed". For
        /// example, Content(1, "One", url) is expected to be listed as "One -^v- url".
        /// </summary>
        static string Content(int id, string title, string url, string highScore = "Unplayed", string shift = "Unplayed") =>
            $"<content id=\"{id}\"><title>{title}</title><url>{url}</url><difficultynum>1</difficultynum><section id=\"1\"><difficulty>7 key / Normal</difficulty>"
            + $"<musicLength>6000</musicLength><notes>5+2</notes><frzStartjdgUse>false</frzStartjdgUse><highScore>{highScore}</highScore><highScoreDetail>0-9-0-0-0/0-0/5-0</highScoreDetail>"
            + $"<highScoreUpdateDate>2026-01-02</highScoreUpdateDate><highScoreShift>{shift}</highScoreShift></section></content>";

        /// <summary>
        /// Calls the protected OnKeyDown through reflection, so the control's KeyDown handlers run
        /// as if the key had been pressed, with no real keyboard input.
        /// </summary>
        static void KeyDown(Control control, Keys key) =>
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { new KeyEventArgs(key) });

        [Fact]
        public void BrowseOpensWalksTheHistoryAndReachesTheFixedSites()
        {
            using (var app = new App())
            {
                string first = Pages.Serve("/first.html", "<html><body>first</body></html>");
                string second = Pages.Serve("/second.html", "<html><body>second</body></html>");
                app.Open(first);
                // Enter in txtUrl must navigate just as the 開 button does.
                app.Navigated(second, () => app.Ui(() => { app.Get<TextBox>("txtUrl").Text = second; KeyDown(app.Get<TextBox>("txtUrl"), Keys.Return); }));
                app.Navigated(first, () => app.Click("btnWebBack"));
                app.Navigated(second, () => app.Click("btnWebForward"));

                app.Ui(() => app.Get<TextBox>("txtUrl").Text = "not a url");
                // PerformClick is queued with BeginInvoke so that Ui returns at once; a direct
                // call would block inside the modal message box and Answer could never run.
                app.Ui(() => app.Get<Button>("btnOpenlink").BeginInvoke(new Action(() => app.Get<Button>("btnOpenlink").PerformClick())));
                Assert.Equal("無効なURLっぽい。", app.Answer(DialogResult.OK));

                // Source must match these strings exactly, trailing slash included, or Navigated
                // keeps waiting until it times out.
                app.Navigated("https://danoni-portal.example/list", () => app.Click("btnNavigatePortal"));
                app.Navigated("http://difficulty-table.example/", () => app.Click("btnNavigateNanido"));
                app.Navigated("https://www.google.com/", () => app.Click("btnNavigateGoogle"));
                // The search site is not a game page, so the title label must switch to the
                // non-game text.
                app.Until(() => app.Text("lblTitle") == "非ダンおにページ");

                // Focus leaves txtUrl and comes back; on entry the box must select all of its
                // text, which is still "not a url" because the invalid address was not opened, so
                // 9 characters.
                app.Ui(() => app.Get<Button>("btnOpenlink").Focus());
                app.Ui(() => app.Get<TextBox>("txtUrl").Focus());
                app.Until(() => app.Get<TextBox>("txtUrl").SelectionLength == "not a url".Length);
            }
        }

        [Fact]
        public void SavedChartsAreListedAndOpenTheirUrl()
        {
            string second = Pages.Serve("/saved.html", "<html><body>saved</body></html>");
            using (var app = new App(mydata: "<danoni>" + Content(1, "One", "http://127.0.0.1:9/one") + Content(2, "Two", second) + "</danoni>"))
            {
                // Entries are listed in file order as "title -^v- url".
                Assert.Equal(new[] { "One -^v- http://127.0.0.1:9/one", "Two -^v- " + second }, app.Ui(() => app.Get<ComboBox>("cmbMusicList").Items.Cast<string>().ToArray()));
                // Choosing the second entry must navigate to its URL; only that page is served by
                // Pages.
                app.Navigated(second, () => app.Ui(() => app.Get<ComboBox>("cmbMusicList").SelectedIndex = 1));
            }
        }

        [Fact]
        public void MonitoringStopsAndStartsAgainWithTheFileReloaded()
        {
            using (var app = new App())
            {
                app.Open(Pages.Game("/monitor.html", Chart));
                // The form starts out watching, so this click stops the watch.
                app.Click("btnSearch");
                Assert.Equal("監視開始", app.Text("btnSearch"));
                Thread.Sleep(100);
                app.Screen("<div id=\"lblTitle\">NEXT</div>");
                // With the watch stopped, 300 ms must pass without the NEXT label reaching
                // lblTitle.
                Thread.Sleep(300);
                Assert.NotEqual("NEXT", app.Text("lblTitle"));

                // The file is replaced before the watch starts again, and the restart must reload
                // it: the list then holds only the new entry.
                File.WriteAllText(Path.Combine(app.Folder, "mydata.xml"), "<danoni>" + Content(1, "Added", "http://127.0.0.1:9/added") + "</danoni>");
                app.Click("btnSearch");
                Assert.Equal("監視中...", app.Text("btnSearch"));
                Assert.Equal(new[] { "Added -^v- http://127.0.0.1:9/added" }, app.Ui(() => app.Get<ComboBox>("cmbMusicList").Items.Cast<string>().ToArray()));
                app.Until(() => app.Text("lblTitle") == "NEXT");
            }
        }

        [Fact]
        public void EditWritesLengthAndNotesOfTheChosenDifficulty()
        {
            using (var app = new App())
            {
                Register(app, Pages.Game("/edit.html", Chart));
                ChooseDifficulty(app, "7 key / Hard");
                Assert.Equal("5830", app.Text("txtMusicFrames"));
                // Each button toggles: the first click shows OK and makes its box writable, and
                // the second saves the box into section 2 (the Hard difficulty chosen above) and
                // makes it read-only again.
                foreach (var (button, box, value, element) in new[] { ("btnEditMusicLength", "txtMusicFrames", "5900", "musicLength"), ("btnEditNotes", "txtNotes", "6+1", "notes") })
                {
                    app.Click(button);
                    Assert.Equal("OK", app.Text(button));
                    Assert.False(app.Ui(() => app.Get<TextBox>(box).ReadOnly));
                    app.Ui(() => app.Get<TextBox>(box).Text = value);
                    app.Click(button);
                    Assert.Equal("Edit", app.Text(button));
                    Assert.True(app.Ui(() => app.Get<TextBox>(box).ReadOnly));
                    Assert.Equal(value, Section(app, 1, 2).Element(element).Value);
                }
                // Section 1 keeps its 6000, so an edit touches only the chosen difficulty.
                Assert.Equal("6000", Section(app, 1, 1).Element("musicLength").Value);
            }
        }

        [Fact]
        public void DeleteAsksAndResetsTheBestOnlyOnYes()
        {
            string url = Pages.Game("/delete.html", Chart);
            using (var app = new App(mydata: "<danoni>" + Content(1, "Kept", url, "9", "120-9") + "</danoni>"))
            {
                Register(app, url, "Kept");
                app.Screen(Settings("7 key / Normal"));
                // The label joins the stored best score and its detail with CRLF.
                app.Until(() => app.Text("lblHighScore") == "9\r\n0-9-0-0-0/0-0/5-0");
                string before = app.Xml("mydata.xml");

                app.Ui(() => app.Get<Button>("btnDeleteHighScore").BeginInvoke(new Action(() => app.Get<Button>("btnDeleteHighScore").PerformClick())));
                Assert.Equal("自己ベストを消去してもよろしいですか？", app.Answer(DialogResult.No));
                // Answering No must leave mydata.xml byte for byte unchanged.
                Assert.Equal(before, app.Xml("mydata.xml"));

                app.Ui(() => app.Get<Button>("btnDeleteHighScore").BeginInvoke(new Action(() => app.Get<Button>("btnDeleteHighScore").PerformClick())));
                // Yes is followed by a second box, an information message that mentions the title
                // screen.
                app.Answer(DialogResult.Yes);
                Assert.Contains("タイトル画面", app.Answer(DialogResult.OK));
                app.Until(() => Section(app, 1, 1).Element("highScore").Value == "Unplayed");
                Assert.Equal(new[] { "--", "0000-00-00", "Unplayed" }, new[] { "highScoreDetail", "highScoreUpdateDate", "highScoreShift" }.Select(n => Section(app, 1, 1).Element(n).Value));
                // After the reset the label shows -1 rather than the Unplayed text.
                Assert.Equal("-1", app.Text("lblHighScore"));
            }
        }

        [Fact]
        public void CopyPutsTheChartUrlOnTheClipboard()
        {
            using (var app = new App())
            {
                string url = Pages.Game("/copy.html", Chart);
                Register(app, url);
                app.Click("btnCopyUrl");
                // The clipboard is read on the form's STA thread, because Windows Forms clipboard
                // calls need an STA thread.
                Assert.Equal(url, app.Ui(() => Clipboard.GetText()));
                Assert.Equal("Copied!", app.Text("btnCopyUrl"));
                // The Copied! text must revert to Copy within 5 seconds.
                app.Until(() => app.Text("btnCopyUrl") == "Copy", 5000);
            }
        }

        [Fact]
        public void SettingsPanelCoversTheBrowserAndMovesTheScoreLabels()
        {
            using (var app = new App())
            {
                app.Click("button4");
                Assert.True(app.Ui(() => app.Get<GroupBox>("grpSetting").Visible && app.Get<TextBox>("txtLog").Visible));
                // Polled, because the panel may take on the browser's bounds only after the click
                // has been handled.
                app.Until(() => app.Get<GroupBox>("grpSetting").Bounds == app.Web.Bounds);

                Func<string, Point> at = name => app.Ui(() => app.Get<Label>(name).Location);
                Rectangle web = app.Ui(() => app.Web.Bounds);
                app.Ui(() => app.Get<ComboBox>("cmbSetting_vsScoreLoc").SelectedItem = "top");
                Assert.Equal(new[] { 10, 10 }, new[] { at("lblMMybest").Y, at("lblMTarget").Y });
                // With "top", the target label sits 100 px right of the browser's middle; for
                // example, browser X 12 and width 800 give 12 + 400 + 100 = 512.
                Assert.Equal(web.X + web.Width / 2 + 100, at("lblMTarget").X);
                app.Ui(() => app.Get<ComboBox>("cmbSetting_vsScoreLoc").SelectedItem = "right");
                // With "right", both score labels move inside the bar pictures at (1, 250) in the
                // bar's own coordinates.
                Assert.Equal(new[] { "picBar_mybest", "picBar_target" }, app.Ui(() => new[] { app.Get<Label>("lblVsMybest").Parent.Name, app.Get<Label>("lblVsTarget").Parent.Name }));
                Assert.Equal(new Point(1, 250), at("lblVsMybest"));
                app.Ui(() => app.Get<ComboBox>("cmbSetting_vsScoreLoc").SelectedItem = "bottom");
                // With "bottom", the labels go back onto the form, 5 px below the browser.
                Assert.Equal(new[] { web.Bottom + 5, web.Bottom + 5 }, new[] { at("lblVsMybest").Y, at("lblVsTarget").Y });
                Assert.Equal("Form1", app.Ui(() => app.Get<Label>("lblVsMybest").Parent.Name));
                app.Ui(() => app.Get<ComboBox>("cmbSetting_vsScoreLoc").SelectedItem = "invisible");
                // "invisible" moves all four labels far off screen to (-10000, -10000) instead of
                // hiding them.
                Assert.All(new[] { "lblMMybest", "lblMTarget", "lblVsMybest", "lblVsTarget" }, name => Assert.Equal(new Point(-10000, -10000), at(name)));

                app.Click("btnCloseSetting");
                Assert.False(app.Ui(() => app.Get<GroupBox>("grpSetting").Visible));
            }
        }

        [Fact]
        public void ResizeKeepsThePanelsAndLabelsAtTheBrowsersEdges()
        {
            using (var app = new App())
            {
                app.Click("button4");
                // After the window grows by 200 x 100, the graph panel must sit 7 px right of the
                // browser with its bottom 7 px above the browser's bottom, and the settings panel
                // must still match the browser's size.
                app.Ui(() => app.Form.Size = new Size(app.Form.Width + 200, app.Form.Height + 100));
                Rectangle web = app.Ui(() => app.Web.Bounds);
                Rectangle graph = app.Ui(() => app.Get<GroupBox>("grpGraph").Bounds);
                Assert.Equal(new Point(web.Right + 7, web.Bottom - graph.Height - 7), graph.Location);
                Assert.Equal(web.Bottom - 7, app.Ui(() => app.Get<GroupBox>("grpWebView").Bottom));
                Assert.Equal(web.Size, app.Ui(() => app.Get<GroupBox>("grpSetting").Size));
                Assert.Equal(web.Bottom + 5, app.Ui(() => app.Get<Label>("lblVsMybest").Top));
            }
        }

        [Fact]
        public void CloseSavesTheWindowAndTheNextStartRestoresIt()
        {
            string folder;
            using (var app = new App())
            {
                folder = app.Folder;
                // Location 40,30 and a size just above the minimum, so that a restore back to the
                // default size would be noticed; closing at the end of the using block is what
                // writes setting.xml.
                app.Ui(() => { app.Form.Location = new Point(40, 30); app.Form.Size = new Size(app.Form.MinimumSize.Width + 20, app.Form.MinimumSize.Height + 10); });
                app.Ui(() => app.Get<ComboBox>("cmbSetting_vsScoreLoc").SelectedItem = "right");
            }
            // Read before the second start, because that run writes the file again when it closes.
            XElement general = XElement.Parse(File.ReadAllText(Path.Combine(folder, "setting.xml"))).Element("general");
            using (var app = new App(folder))
            {
                Assert.Equal(general.Element("location").Value, app.Ui(() => app.Form.Location.X + "," + app.Form.Location.Y));
                Assert.Equal(general.Element("size").Value, app.Ui(() => app.Form.Width + "x" + app.Form.Height));
                Assert.Equal("40,30", general.Element("location").Value);
                Assert.Equal("right", app.Ui(() => app.Get<ComboBox>("cmbSetting_vsScoreLoc").SelectedItem));
            }

            // Values that cannot be used: far off screen and a non-positive size. The next start
            // must fall back to location 100,100 and size 1280x768, raised to MinimumSize where
            // that is larger.
            File.WriteAllText(Path.Combine(folder, "setting.xml"), "<setting><general><location>-10000,-20000</location><size>0x-5</size><vsScoreLocation>top</vsScoreLocation></general></setting>");
            using (var app = new App(folder))
            {
                Assert.Equal(new Point(100, 100), app.Ui(() => app.Form.Location));
                Assert.Equal(app.Ui(() => new Size(Math.Max(1280, app.Form.MinimumSize.Width), Math.Max(768, app.Form.MinimumSize.Height))), app.Ui(() => app.Form.Size));
            }
        }

        [Fact]
        public void CodeCheckStopsTheWatchAndPrintsTheLinkedChartFile()
        {
            using (var app = new App())
            {
                string chart = Chart.Replace("Test Song", "Printed Song");
                Pages.Serve("/code.txt", chart);
                // The script tag's URL carries a query, yet Pages looks files up by AbsolutePath,
                // so /code.txt is served; the page's own data gives only a short title.
                app.Open(Pages.Game("/code.html", "&musicTitle=Short&", "<script src=\"code.txt?5\"></script>"));
                var output = new StringWriter();
                TextWriter console = Console.Out;
                // Console output is captured so the printed chart can be checked, and restored in
                // finally so that a failure does not swallow later output.
                Console.SetOut(output);
                try
                {
                    // groupBox4 is shown first because PerformClick does nothing while the button
                    // cannot be selected, and a button inside a hidden group cannot be.
                    app.Ui(() => { app.Get<GroupBox>("groupBox4").Visible = true; app.Get<Button>("button2").PerformClick(); });
                    app.Until(() => output.ToString().Contains(chart));
                }
                finally
                {
                    Console.SetOut(console);
                }
                app.Screen(Title);
                Thread.Sleep(300);
                // The check stopped the watch, so the title screen put into the page must leave
                // lblmusicTitle at "--".
                Assert.Equal("--", app.Text("lblmusicTitle"));
            }
        }
    }
}
