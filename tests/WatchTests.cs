/*
 * Drives the running form through fake game pages and checks what it registers, shows and saves.
 * Static helpers build each screen as bare div markup (title, settings, play, result) and wrap the
 * waits the tests need. Register opens a page and waits until the chart is loaded and the title is
 * gone. Frame moves the frame before new judgments appear, and ChooseDifficulty waits for the form
 * to take the choice. Each test swaps screens in the order the game shows them, waits on form text
 * for the watch to catch up, and reads mydata.xml through Section and Values.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace ScoreVisualizer.Tests
{
    /// <summary>
    /// Jobs 5 to 8: the watch over the game's screens, and the rules that registration rests on.
    /// </summary>
    public class WatchTests
    {
        /// <summary>
        /// Holds two difficulties. Normal uses left_data and down_data, 3 + 2 = 5 notes, and
        /// frzLeft_data, whose four values make 2 freezes, so its notes read 5+2. Hard has 3 + 1 +
        /// 0 notes and one freeze pair, so it reads 4+1. Normal ends at 6200 and Hard at 1:40.30,
        /// both counted from startFrame 200.
        /// </summary>
        public const string Chart = "&musicTitle=Test Song,Test Artist&difData=7,Normal,3$7,Hard::5,5&startFrame=200&endFrame=6200$1:40.30"
            + "&left_data=100,200,300&down_data=400,500&frzLeft_data=600,660,700,760&left2_data=100,200,300&up2_data=400&right2_data=&frzLeft2_data=500,560&";
        /// <summary>
        /// Register shows this screen to make the watch register and load the open chart.
        /// </summary>
        public const string Title = "<div id=\"lblTitle\">DANCING☆ONIGIRI</div>";

        /// <summary>
        /// The result screen keeps the last judgments, so that a tick still reading the play finds them.
        /// </summary>
        public static string ResultOf(string play) => "<div id=\"lblTitle\">RESULT</div>" + play.Replace("<div id=\"lblCredit\">credit</div>", "");

        /// <summary>
        /// The difficulty is written before a &lt;br&gt;, yet the tests wait for the plain name in
        /// txtSelectedDifficulty, so the form keeps only the text before it.
        /// </summary>
        public static string Settings(string difficulty, string autoplay = "OFF", string fadein = "0%") =>
            $"<div id=\"lblTitle\">SETTINGS</div><div id=\"lnkDifficulty\">{difficulty}<br>[A]</div><div id=\"lnkAutoPlay\">{autoplay}</div><div id=\"lnkFadein\">{fadein}</div>";

        /// <summary>
        /// Gives every judgment counter the play screen shows, plus the frame; lblMatari, lblShobon
        /// and lblUwan stay fixed at 0. ResultOf strips the credit div from this markup.
        /// </summary>
        public static string Play(int frame, int ii = 0, int shakin = 0, int kita = 0, int iknai = 0, int mcombo = 0, int fcombo = 0) =>
            $"<div id=\"lblCredit\">credit</div><div id=\"lblframe\">{frame}</div><div id=\"lblIi\">{ii}</div><div id=\"lblShakin\">{shakin}</div><div id=\"lblMatari\">0</div>"
            + $"<div id=\"lblShobon\">0</div><div id=\"lblUwan\">0</div><div id=\"lblKita\">{kita}</div><div id=\"lblIknai\">{iknai}</div><div id=\"lblMCombo\">{mcombo}</div><div id=\"lblFCombo\">{fcombo}</div>";

        /// <summary>
        /// Opens the page and shows its title screen until the chart is registered and loaded, then leaves it.
        /// </summary>
        public static void Register(App app, string url, string title = "Test Song")
        {
            app.Open(url);
            app.Screen(Title);
            app.Until(() => app.Text("lblmusicTitle") == title);
            // Leaves the title screen, so that no tick still reading it meets the next page.
            app.Screen("");
            // Waits for the form's title label to read "null", its text once the page shows no
            // title.
            app.Until(() => app.Text("lblTitle") == "null");
        }

        /// <summary>
        /// Moves the play to the frame first, so that no tick reads new judgments with an old frame.
        /// </summary>
        public static void Frame(App app, int frame)
        {
            app.Js("document.getElementById('lblframe').innerText = '" + frame + "'");
            // The script writes lblframe on the page, while the wait reads lblFrame on the form,
            // with a capital F.
            app.Until(() => app.Text("lblFrame") == frame.ToString());
        }

        /// <summary>
        /// Shows the settings screen with the difficulty, and waits until the form has loaded it.
        /// </summary>
        public static void ChooseDifficulty(App app, string difficulty, string autoplay = "OFF")
        {
            app.Screen(Settings(difficulty, autoplay));
            app.Until(() => app.Text("txtSelectedDifficulty") == difficulty);
        }

        /// <summary>
        /// Picks exactly one content by id and one section in it by id; Single throws if either is
        /// missing or repeated, which fails the test.
        /// </summary>
        public static XElement Section(App app, int content, int section) =>
            XElement.Parse(app.Xml("mydata.xml")).Elements("content").Single(c => c.Attribute("id").Value == content.ToString())
                .Elements("section").Single(s => s.Attribute("id").Value == section.ToString());

        /// <summary>
        /// Reads the eight values each section holds, in a fixed order that the assertions index
        /// into with Skip and Take.
        /// </summary>
        static string[] Values(XElement section) =>
            new[] { "difficulty", "musicLength", "notes", "frzStartjdgUse", "highScore", "highScoreDetail", "highScoreUpdateDate", "highScoreShift" }.Select(n => section.Element(n).Value).ToArray();

        [Fact]
        public void TitleScreenRegistersTheChartOnceAndLoadsIt()
        {
            using (var app = new App())
            {
                string url = Pages.Game("/register.html", Chart);
                // The stored url carries no ?scoreId query, as the assertion below shows, so the
                // same page opened with ?scoreId=4 adds no second content.
                Register(app, url + "?scoreId=3");
                XElement content = XElement.Parse(app.Xml("mydata.xml")).Elements("content").Single();
                // difficultynum 2 matches the two $-separated entries in difData.
                Assert.Equal(new[] { "1", "Test Song", url, "2" }, new[] { content.Attribute("id").Value, content.Element("title").Value, content.Element("url").Value, content.Element("difficultynum").Value });
                // 6000 is 6200 - 200; 5830 is 1:40.30 read as 100 × 60 + 30 = 6030 frames, less
                // 200.
                Assert.Equal(new[] { "7 key / Normal", "6000", "5+2", "false", "Unplayed", "--", "0000-00-00", "Unplayed" }, Values(Section(app, 1, 1)));
                Assert.Equal(new[] { "7 key / Hard", "5830", "4+1", "false", "Unplayed", "--", "0000-00-00", "Unplayed" }, Values(Section(app, 1, 2)));
                Assert.Equal(url, app.Text("txtCurrentUrl"));
                // The list entry joins the title and the url with " -^v- ".
                Assert.Contains("Test Song -^v- " + url, app.Ui(() => app.Get<ComboBox>("cmbMusicList").Items.Cast<string>().ToArray()));

                Register(app, url + "?scoreId=4");
                Assert.Single(XElement.Parse(app.Xml("mydata.xml")).Elements("content"));

                // A chart whose data cannot be read is not registered, and the next one still is.
                string log = app.Text("txtLog");
                // With musicTitle renamed, the data has no title field; the wait on txtLog only
                // proves that something was logged.
                app.Open(Pages.Game("/untitled.html", Chart.Replace("musicTitle=", "title=")));
                app.Screen(Title);
                app.Until(() => app.Text("txtLog").Length > log.Length);
                Register(app, Pages.Game("/next.html", Chart.Replace("Test Song", "Next Song")), "Next Song");
                // Only two titles are stored, so the untitled page added no content.
                Assert.Equal(new[] { "Test Song", "Next Song" }, XElement.Parse(app.Xml("mydata.xml")).Elements("content").Select(c => c.Element("title").Value));

                app.Open(Pages.Serve("/plain.html", "<html><body>plain</body></html>"));
                // A plain page with no chart data sets the form's title label to its fixed
                // non-game text.
                app.Until(() => app.Text("lblTitle") == "非ダンおにページ");
            }
        }

        [Fact]
        public void SettingsScreenShowsTheChosenDifficultyAndStopsOnAMismatch()
        {
            using (var app = new App())
            {
                Register(app, Pages.Game("/settings.html", Chart));
                ChooseDifficulty(app, "7 key / Hard");
                // The Hard section's length and notes are copied to the form; for an unplayed
                // section the high score label holds -1 and -- on two lines, split by CRLF.
                Assert.Equal(new[] { "5830", "4+1", "-1\r\n--" }, new[] { app.Text("txtMusicFrames"), app.Text("txtNotes"), app.Text("lblHighScore") });

                // A difficulty the chart does not list raises a message box; after it is answered
                // with OK the watch stops, and the button goes back to its start text.
                app.Screen(Settings("9 key / Other"));
                Assert.Contains("一致していません", app.Answer(DialogResult.OK));
                app.Until(() => app.Text("btnSearch") == "監視開始");
            }
        }

        [Fact]
        public void LivePlayShowsScoreRateAndBothGapsAndPaintsTheBars()
        {
            using (var app = new App())
            {
                Register(app, Pages.Game("/play.html", Chart));
                ChooseDifficulty(app, "7 key / Normal");
                app.Ui(() => app.Get<CheckBox>("chkGroupboxVisible").Checked = true);
                app.Screen(Play(3));
                // Max score 14 is twice Normal's 7 judged objects: 5 notes and 2 freezes.
                app.Until(() => app.Text("lblMaxScore") == "/14");
                // Both group boxes stay hidden during play, even with chkGroupboxVisible checked.
                Assert.False(app.Ui(() => app.Get<GroupBox>("grpGraph").Visible || app.Get<GroupBox>("grpWebView").Visible));

                Frame(app, 120);
                app.Screen(Play(120, ii: 3, shakin: 1, kita: 1, iknai: 2, mcombo: 5, fcombo: 1));
                app.Until(() => app.Text("lblCurrentScore") == "9");
                // The rate is 9 / 14 = 64.29%, with two decimals. lblResult lists ii, shakin,
                // matari, shobon and uwan, then kita-iknai, then max combo-freeze combo.
                Assert.Equal(new[] { "64.29%", "3-1-0-0-0/1-2/5-1", "4", "0" }, new[] { app.Text("lblNowrate"), app.Text("lblResult"), app.Text("lblVsTarget"), app.Text("lblVsMybest") });
                Assert.Equal(Color.Red, app.Ui(() => app.Get<Label>("lblVsTarget").ForeColor));
                Func<string, int, int> pixel = (name, y) => app.Ui(() => ((Bitmap)app.Get<PictureBox>(name).Image).GetPixel(5, y).ToArgb());
                // Bars are sampled at x = 5. Row 499 is the bottom row and 500 - 321 is a row 321
                // above it, and both have the bar colour at frame 120.
                Assert.Equal(Color.FromArgb(45, 100, 160).ToArgb(), pixel("picBar", 499));
                Assert.Equal(Color.FromArgb(45, 100, 160).ToArgb(), pixel("picBar", 500 - 321));
                Frame(app, 700);
                // Moving on to frame 700, with no new judgment, turns that row dark gray.
                app.Until(() => pixel("picBar", 500 - 321) == Color.DarkGray.ToArgb());
                // With no saved best yet, the mybest bar's bottom row is black, while the target
                // bar's is dark red.
                Assert.Equal(Color.FromArgb(72, 0, 0).ToArgb(), pixel("picBar_target", 499));
                Assert.Equal(Color.Black.ToArgb(), pixel("picBar_mybest", 499));
            }
        }

        [Fact]
        public void ResultSavesOnlyANewRecordedBestAndTheNextPlayFollowsIt()
        {
            using (var app = new App())
            {
                Register(app, Pages.Game("/result.html", Chart));
                ChooseDifficulty(app, "7 key / Normal");
                app.Screen(Play(3));
                app.Until(() => app.Text("lblMaxScore") == "/14");
                Frame(app, 120);
                app.Screen(Play(120, shakin: 9, mcombo: 5));
                app.Until(() => app.Text("lblCurrentScore") == "9");
                app.Screen(ResultOf(Play(120, shakin: 9, mcombo: 5)));
                app.Until(() => app.Text("lblTitle") == "RESULT");
                // Skip(4) leaves the best score, its judgment line, today's date as yyyy-MM-dd,
                // and 120-9, the frame and score of that play.
                Assert.Equal(new[] { "9", "0-9-0-0-0/0-0/5-0", DateTime.Now.ToString("yyyy-MM-dd"), "120-9" }, Values(Section(app, 1, 1)).Skip(4));

                app.Screen(Play(3));
                // A fresh play screen brings the current score back to 0.
                app.Until(() => app.Text("lblCurrentScore") == "0");
                Frame(app, 200);
                app.Screen(Play(200, ii: 3));
                // With a saved best, the mybest gap is now filled in and red, and its bar's bottom
                // row takes a colour instead of black.
                app.Until(() => app.Text("lblCurrentScore") == "6" && app.Text("lblVsMybest") == "3");
                Assert.Equal(Color.Red, app.Ui(() => app.Get<Label>("lblVsMybest").ForeColor));
                Assert.Equal(Color.FromArgb(13, 60, 43).ToArgb(), app.Ui(() => ((Bitmap)app.Get<PictureBox>("picBar_mybest").Image).GetPixel(5, 499).ToArgb()));
                // Score 6 is below the saved 9, so this result must leave the best alone, as
                // checked at the end.
                app.Screen(ResultOf(Play(200, ii: 3)));
                app.Until(() => app.Text("lblTitle") == "RESULT");

                ChooseDifficulty(app, "7 key / Hard", autoplay: "ON");
                // The play screen itself shows autoplay ON, which makes this play one that is not
                // recorded.
                string notRecorded = "<div id=\"lnkAutoPlay\">ON</div><div id=\"lnkFadein\">0%</div>";
                app.Screen(Play(3) + notRecorded);
                // Hard's max score 10 is twice its 4 notes plus 1 freeze.
                app.Until(() => app.Text("lblMaxScore") == "/10");
                Frame(app, 300);
                app.Screen(Play(300, ii: 5));
                app.Until(() => app.Text("lblCurrentScore") == "10");
                app.Screen(ResultOf(Play(300, ii: 5)));
                app.Until(() => app.Text("lblTitle") == "RESULT");
                // Normal keeps 9 though a later play scored 6, and Hard stays Unplayed though it
                // scored 10 under autoplay.
                Assert.Equal(new[] { "9", "Unplayed" }, new[] { Section(app, 1, 1).Element("highScore").Value, Section(app, 1, 2).Element("highScore").Value });
            }
        }

        [Fact]
        public void UnknownLengthIsLearnedFromTheFirstFinishedPlay()
        {
            using (var app = new App())
            {
                Register(app, Pages.Game("/unknown.html", "&musicTitle=Long&difData=5,Easy,1&startFrame=200&left_data=10,20&"), "Long");
                // With neither endFrame nor fadeFrame, the length is stored as 99999.
                Assert.Equal("99999", Section(app, 1, 1).Element("musicLength").Value);
                app.Screen(Settings("5 key / Easy"));
                app.Until(() => app.Text("txtMusicFrames") == "99999");
                app.Screen(Play(3));
                // Two notes and no freezes give a max of 4.
                app.Until(() => app.Text("lblMaxScore") == "/4");
                Frame(app, 5400);
                app.Screen(Play(5400, ii: 2));
                app.Until(() => app.Text("lblCurrentScore") == "4");
                app.Screen(ResultOf(Play(5400, ii: 2)));
                // The play finished at frame 5400 sets the length to 5402, on the form and in
                // mydata.xml alike.
                app.Until(() => app.Text("txtMusicFrames") == "5402");
                Assert.Equal("5402", Section(app, 1, 1).Element("musicLength").Value);
            }
        }

        [Fact]
        public void LengthRulesPerDifficultyAndForAll()
        {
            using (var app = new App())
            {
                // Each $-separated field lines up with one difficulty; an empty field leaves that
                // difficulty without the value.
                string perDifficulty = "&musicTitle=Lengths&difData=7,A,1$7,B,1$7,C,1$7,D,1$7,E,1&startFrame=3.20$0$1:00$100$50&endFrame=6200$2:00$$$9000"
                    + "&fadeFrame=$$1:30.15$$5000,300&left_data=1,2&left2_data=1,2&left3_data=1,2&left4_data=1,2&left5_data=1,2&";
                Register(app, Pages.Game("/lengths.html", perDifficulty), "Lengths");
                // A reads 3.20 as 3 × 60 + 20 = 200, so 6200 - 200 = 6000. B has 2:00 = 7200 and a
                // start of 0. D has neither end nor fade, so 99999. E's fadeFrame 5000,300 is used
                // over endFrame 9000: 5000 + 300 - 50 = 5250.
                Assert.Equal(new[] { "6000", "7200", "2235", "99999", "5250" }, Enumerable.Range(1, 5).Select(i => Section(app, 1, i).Element("musicLength").Value));

                string forAll = "&musicTitle=Shared&difData=7,A,1$7,B,1&startFrame=1:00&endFrame=9000&fadeFrame=1:30.15,300&left_data=1,2&left2_data=1,2&";
                Register(app, Pages.Game("/shared.html", forAll), "Shared");
                // A single value with no $ applies to every difficulty: 1:30.15 is 5415 frames,
                // and 5415 + 300 - 3600 = 2115 for both.
                Assert.Equal(new[] { "2115", "2115" }, Enumerable.Range(1, 2).Select(i => Section(app, 2, i).Element("musicLength").Value));
            }
        }

        [Fact]
        public void FreezeStartJudgingComesFromTheSettingFileUnlessTheChartSaysOtherwise()
        {
            using (var app = new App())
            {
                // The page links this setting script, and the chart has no frzStartjdgUse of its
                // own, so the setting file supplies true.
                Pages.Serve("/danoni_setting.js", "const frzStartjdgUse = true;");
                string head = "<script src=\"danoni_setting.js\"></script>";
                Register(app, Pages.Game("/frz.html", Chart, head));
                Assert.Equal("true", Section(app, 1, 1).Element("frzStartjdgUse").Value);
                ChooseDifficulty(app, "7 key / Normal");
                app.Screen(Play(3));
                // It is 18 here against 14 before: with freeze start judging the two freezes add
                // two judged objects, giving (5 + 2 + 2) × 2.
                app.Until(() => app.Text("lblMaxScore") == "/18");

                // The chart's own frzStartjdgUse=false wins over the same setting file; the new
                // page is content 2, and Hard is section 2.
                Register(app, Pages.Game("/frz-off.html", Chart.Replace("&startFrame", "&frzStartjdgUse=false&startFrame"), head));
                Assert.Equal("false", Section(app, 2, 2).Element("frzStartjdgUse").Value);
            }
        }

        [Fact]
        public void ChartDataIsReadFromAHiddenValueOrFromTheLinkedFile()
        {
            using (var app = new App())
            {
                // The dosTag template puts the chart into the value of a hidden input with id dos.
                Register(app, Pages.Game("/hidden.html", Chart, dosTag: "<input type=\"hidden\" id=\"dos\" value=\"{0}\">"));
                Assert.Equal("5+2", Section(app, 1, 1).Element("notes").Value);

                Pages.Serve("/chart.txt", Chart.Replace("Test Song", "Linked Song"));
                // The page's own data carries only the title Short. The registered title comes
                // from chart.txt, linked as a script with a query string, and its Hard section
                // matches the full Chart.
                Register(app, Pages.Game("/external.html", "&musicTitle=Short&", "<script src=\"chart.txt?1\"></script>"), "Linked Song");
                Assert.Equal(new[] { "7 key / Hard", "5830", "4+1" }, Values(Section(app, 2, 2)).Take(3));
            }
        }
    }
}
