/*
 * Watches a rhythm-game page shown in a WebView2 control and turns its on-screen counters into
 * live score bars, plus running differences against a personal best and a target ratio. A 10 ms
 * timer polls the page's labels through script calls and works out which screen is showing: title,
 * settings, loading, play or result. It runs each screen's one-time work when that screen first
 * appears. Per-chart data lives in mydata.xml: difficulty names, length in frames, note counts,
 * and the best score with its frame-by-frame history. A chart is parsed from the page's dos text
 * by getDanOniInfo and registered by addDatatoXML the first time its title screen is seen.
 * Navigation events clear all per-page state and pause polling until loading completes, while
 * window position, size and label placement are kept in setting.xml, read at startup and written
 * on close.
 */
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;

namespace ダンおにスコア視覚化
{
    public partial class Form1 : Form
    {
        //var
        string[] g_data_dif_forexport;
        /// <summary>
        /// Per-difficulty output of getDanOniInfo, index-aligned with the difficulty-name array
        /// declared just above; addDatatoXML writes one section per entry, and a null name array
        /// after a failed parse tells it to register nothing.
        /// </summary>
        string[] g_data_totalframe_forexport;
        string[] g_data_notes_forexport;
        bool[] g_data_frzStartjdg_forexport;

        /// <summary>
        /// Difficulty label last read on the SETTINGS screen; it is cleared on every navigation, so
        /// the first SETTINGS tick of a new page always looks the chart up again.
        /// </summary>
        string g_selected_difficulty = "";
        /// <summary>
        /// Note counts as "normal+freeze", for example "300+20"; split on '+' wherever the maximum
        /// score is computed.
        /// </summary>
        string g_selecteddif_notes_count = "0+0";
        bool g_selecteddif_frzStartjdg = false; //フリーズアロー始点採用の有無
        int g_selecteddif_totalframe;            //プレイ中のdosごとの総フレーム数集計用
        /// <summary>
        /// Best score for the chosen difficulty, or -1 when the section says "Unplayed" or no chart
        /// is chosen; -1 turns off the best-run replay and bar during play, and any finished score
        /// of 0 or more beats it.
        /// </summary>
        int g_selecteddif_highscore;
        string g_selecteddif_highscore_detail = "--";
        string g_selecteddif_highscore_updatedate = "0000-00-00";
        /// <summary>
        /// Recorded best-run history as rows of (frame, score), parsed from
        /// "frame-score,frame-score"; an empty 0x0 array means no history.
        /// </summary>
        int[,] g_selecteddif_highscoreshift;

        /// <summary>
        /// The title, settings, loading and result flags are set when their screen is first seen
        /// and cleared when a tick finds a different screen, so the work they guard runs once per
        /// visit.
        /// </summary>
        bool trg_credit_visible;
        bool trg_loading_visible;
        bool trg_title_visible;
        bool trg_result_visible;
        bool trg_setting_visible;
        /// <summary>
        /// Starts at count 1; NavigationCompleted signals it to release the wait begun in
        /// NavigationStarting, then resets it to 1 for the next navigation.
        /// </summary>
        readonly CountdownEvent condition = new CountdownEvent(1);
        /// <summary>
        /// Set when the title screen has been seen on the current page; consulted only when the
        /// loading screen appears.
        /// </summary>
        bool trg_danoni_title_once = false;

        /// <summary>
        /// Score-change log of the current play, one (frame, score) row per change, sized at play
        /// start to the chart length in frames; the result screen turns its first
        /// score_change_count rows into the saved history.
        /// </summary>
        int[,] g_scoredata_current;
        /// <summary>
        /// Score at the last logged change, so a row is added only when the score actually moves.
        /// </summary>
        int lastscore = 0;
        int score_change_count = 0;
        /// <summary>
        /// Bar heights in pixels reached so far for the current, best and target bars; each tick
        /// paints only the strip between the stored height and the new one.
        /// </summary>
        int lastrate = 0;
        int lastrate_mybest = 0;
        int lastrate_target = 0;
        int g_currentscore = 0;
        /// <summary>
        /// Score of the recorded best run at the current frame, advanced by the history replay
        /// during play.
        /// </summary>
        int currentscore_highscore = 0;
        /// <summary>
        /// Number of the next tenth-of-the-chart marker; markers fall at thr_ratio tenths of the
        /// chart length.
        /// </summary>
        double thr_ratio = 1;

        /// <summary>
        /// Registered URLs and titles in mydata.xml order; entry i belongs to the content element
        /// whose id is i + 1, which holds because addDatatoXML numbers each new id as the count
        /// plus one.
        /// </summary>
        string[] g_xml_my_url;
        string[] g_xml_my_title;
        /// <summary>
        /// Per-difficulty fields of the opened chart, filled from its sections on the title screen;
        /// entry i belongs to section id i + 1.
        /// </summary>
        string[] g_xml_my_difficulty;
        string[] g_xml_my_musiclength;
        string[] g_xml_my_notes;
        bool[] g_xml_my_frzStartjdg;
        string[] g_xml_my_highscore;
        string[] g_xml_my_highscore_detail;
        string[] g_xml_my_highscore_updatedate;
        string[] g_xml_my_highscoreshift;
        /// <summary>
        /// Page URL with any scoreId option stripped, used as the key into g_xml_my_url.
        /// </summary>
        string g_opened_url;
        string g_opened_musictitle;

        /// <summary>
        /// Root element of mydata.xml, reloaded when monitoring starts and written back whole after
        /// each change.
        /// </summary>
        XElement g_my_xml;
        XDocument g_setting_xml;

        //倍率表示対応
        const float baseDpi = 96f;
        /// <summary>
        /// Ratio of the screen's horizontal DPI to 96, for example 1.5 at 144 DPI, taken once from
        /// a throwaway form when the class is first used.
        /// </summary>
        readonly static float dpiscale = (new Form()).CreateGraphics().DpiX / baseDpi;

        /// <summary>
        /// Next row of g_selecteddif_highscoreshift to replay; rows are taken in order as the
        /// play's frame counter reaches their frames.
        /// </summary>
        int highscore_shift_watched_index = 0;
        /// <summary>
        /// Set after the replay hits an error, freezing the best-run comparison score for the rest
        /// of the play.
        /// </summary>
        bool trg_highscoretransition_overflow = false;
        /// <summary>
        /// Set on the settings screen when autoplay is not OFF or fade-in is not 0%; the result
        /// screen then saves nothing.
        /// </summary>
        bool trg_norecord = false;

        /// <summary>
        /// Builds the controls, then starts the browser setup without waiting for it, so the
        /// constructor returns before the browser is ready.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            InitializeAsync();
        }
        /// <summary>
        /// Runs fire-and-forget from the constructor; anything that touches CoreWebView2 must come
        /// after the await below, because that property is null until the environment has been
        /// created.
        /// </summary>
        async void InitializeAsync()
        {
            // Without the runtime the browser cannot be created, so the form closes before any
            // browser call is made.
            if (!WebViewIsInstalled()){
                MessageBox.Show("WebView2ランタイムがインストールされていません。\r\nreadme内にダウンロードリンクが記載されていますのでインストールしてから起動して下さい。");
                Close();
                return;
            }
            await webView1.EnsureCoreWebView2Async(null);
            // Opens the portal page and starts monitoring, which loads mydata.xml and fills the
            // song list; both calls need the core created just above.
            btnNavigatePortal.PerformClick();
            btnSearch.PerformClick();
            // The handlers that pause and resume polling around navigations are attached only now,
            // after the first Navigate call.
            webView1.CoreWebView2.NavigationStarting += new EventHandler<Microsoft.Web.WebView2.Core.CoreWebView2NavigationStartingEventArgs>(webView2_NavigationStarting);
            webView1.CoreWebView2.NavigationCompleted += new EventHandler<Microsoft.Web.WebView2.Core.CoreWebView2NavigationCompletedEventArgs>(webView2_NavigationCompleted);
        }

        //移動開始時に判定用の値を一旦初期化する、また移動中はタイマーを止める
        async void webView2_NavigationStarting(object sender, Microsoft.Web.WebView2.Core.CoreWebView2NavigationStartingEventArgs e)
        {
            // Polling stops during navigation so no tick reads a half-built page;
            // NavigationCompleted starts it again.
            timer1.Stop();
            g_selected_difficulty = "";
            trg_title_visible = false;
            trg_danoni_title_once = false;
            g_opened_musictitle = "";
            g_opened_url = "";
            // -1 marks no chart chosen; the real length and best score are reloaded from the XML
            // when the SETTINGS screen is read.
            g_selecteddif_totalframe = -1;
            g_selecteddif_notes_count = "0+0";
            g_selecteddif_frzStartjdg = false;
            g_selecteddif_highscore = -1;
            g_selecteddif_highscore_detail = "--";
            g_selecteddif_highscore_updatedate = "0000-00-00";
            g_selecteddif_highscoreshift = new int[0, 0];

            trg_loading_visible = false;
            trg_credit_visible = false;
            trg_result_visible = false;
            trg_setting_visible = false;

            // An empty log; it is created again with a real size when play starts.
            g_scoredata_current = new int[0, 0];
            lastscore = 0;
            lastrate = 0;
            lastrate_mybest = 0;
            lastrate_target = 0;
            score_change_count = 0;

            lblVsTarget.Text = "0";
            lblVsTarget.ForeColor = Color.WhiteSmoke;
            lblVsMybest.Text = "0";
            lblVsMybest.ForeColor = Color.WhiteSmoke;
            lblNowrate.Text = "0.00%";
            lblTitle.Text = "--";
            lblmusicTitle.Text = "--";
            txtSelectedDifficulty.Text = "--";
            txtMusicFrames.Text = "--";
            txtNotes.Text = "--";
            lblHighScore.Text = "--";
            lblResult.Text = "0\r\n0\r\n0\r\n0\r\n0\r\n0\r\n0";

            g_currentscore = 0;
            currentscore_highscore = 0;

            //10秒間デフォルトスタイルを考慮して理論値表示を無効化する
            await Task.Run(() =>
            {
                // The wait runs on a pool thread so the UI thread stays free; it ends when
                // NavigationCompleted signals or after 10000 ms, whichever comes first, and
                // nothing in this method runs after it.
                condition.Wait(10000);
            });
        }
        //webView2_NavigationStart後のNavigationCompletedをキャッチし、タイマーを再開させる
        void webView2_NavigationCompleted(object sender, Microsoft.Web.WebView2.Core.CoreWebView2NavigationCompletedEventArgs e)
        {
            if (e.IsSuccess == true)
            {
                Console.WriteLine("ページの読み込みに成功");
            }
            else
            {
                Console.WriteLine(e.WebErrorStatus);
            }
            // Releases the pending wait, then puts the count back to 1 so the next navigation
            // waits again; Signal on a count already at zero would throw, and the reset keeps the
            // count at 1 between loads.
            condition.Signal();
            Thread.Sleep(1);
            condition.Reset();
            // Restarts polling whether or not the load succeeded, and also when monitoring had
            // been stopped with the button before the navigation.
            timer1.Start();
            trg_danoni_title_once = false;
            webView1.Focus();
        }

        bool WebViewIsInstalled()
        {
            // The runtime's own client key under EdgeUpdate Clients in the 32-bit registry view,
            // with a version (pv) that is set and not 0.0.0.0, means the runtime is installed.
            var rv = "SOFTWARE\\WOW6432Node\\Microsoft\\EdgeUpdate\\Clients\\{F3017226-FE2A-4295-8BDF-00C3A9A7E4C5}";
            // using closes the key; OpenSubKey returns null when the key is absent, which counts
            // as not installed.
            using (var k = Registry.LocalMachine.OpenSubKey(rv))
            {
                if (k != null && !new[] { null, "", "0.0.0.0" }.Contains(k.GetValue("pv") as string))
                {
                    return true;
                }
            }
            return false;
        }

        //初期化時XMLデータの読取を試みる
        async void Form1_Load(object sender, EventArgs e)
        {
            //WebView2は属性が上下左右でのアンカーである為、最大化画面だとずれるため基準点をリアルタイム再取得する。
            grpWebView.Location = new Point(grpWebView.Location.X, webView1.Location.Y - 7);

            // Each bar gets a bitmap the size of its box (45x500 in the layout), so drawing
            // through Graphics.FromImage persists between ticks and only increments need painting.
            picBar.Image = new Bitmap(picBar.Width, picBar.Height);
            picBar_target.Image = new Bitmap(picBar_target.Width, picBar_target.Height);
            picBar_mybest.Image = new Bitmap(picBar_mybest.Width, picBar_mybest.Height);

            //XMLファイルが存在しない場合は新規作成
            if (!File.Exists(@".\mydata.xml"))
            {
                // mydata.xml starts as an empty <danoni> root, which btnSearch_Click later loads.
                CreateXML_Mydata();
            }
            if (!File.Exists(@".\setting.xml"))
            {
                CreateXML_Setting();
            }
            // Kept in memory so saveBaseXML can update and rewrite it on close.
            g_setting_xml = XDocument.Load(@".\setting.xml");
            // loadBaseXML never awaits, so position, size and label placement are applied before
            // this handler returns.
            await loadBaseXML();
        }
        //XMLの情報の一覧を左上のムービーファイルコンボボックスにアイテムを追加する
        void listUpTitle_URL()
        {
            // Rebuilds the list from scratch, so it can be called again after addDatatoXML adds a
            // content element.
            cmbMusicList.Items.Clear();

            // Both queries are lazy over g_my_xml; the first pass over _url only counts entries to
            // size the arrays.
            IEnumerable<string> _url = from item in g_my_xml.Elements("content").Elements("url") select item.Value;
            IEnumerable<string> _title = from item in g_my_xml.Elements("content").Elements("title") select item.Value;
            int i = 0;
            foreach (string item in _url)
            {
                i++;
            }
            g_xml_my_url = new string[i];
            g_xml_my_title = new string[i];

            i = 0;
            // Items are added from the titles, then a second pass appends " -^v- " and the URL at
            // the same position, pairing title i with URL i; cmbMusicList_SelectedIndexChanged
            // splits on that separator.
            foreach (string item in _title)
            {
                cmbMusicList.Items.Add(item);
                g_xml_my_title[i] = item;
                i++;
            }
            i = 0;
            foreach (string item in _url)
            {
                // Items[i] is an object, so += concatenates its text with the suffix and stores
                // the resulting string back.
                cmbMusicList.Items[i] += " -^v- " + item;
                g_xml_my_url[i] = item;
                i++;
            }
        }

        void btnOpenlink_Click(object sender, EventArgs e)
        {
            try
            {
                // Navigate throws for text that is not an absolute URI, reported here as a message
                // instead of an error.
                webView1.CoreWebView2.Navigate(txtUrl.Text);
            }
            catch (Exception)
            {
                MessageBox.Show("無効なURLっぽい。");
            }
        }
        //リンクボタン系一式
        void btnNavigatePortal_Click(object sender, EventArgs e)
        {
            webView1.CoreWebView2.Navigate("https://danoni-portal.example/list");
        }
        void btnNavigateNanido_Click(object sender, EventArgs e)
        {
            webView1.CoreWebView2.Navigate("http://difficulty-table.example/");
        }
        void btnNavigateGoogle_Click(object sender, EventArgs e)
        {
            webView1.CoreWebView2.Navigate("https://www.google.com/");
        }
        //戻るボタン系一式
        void btnWebBack_Click(object sender, EventArgs e)
        {
            // Back and forward are guarded, so clicks at either end of the history do nothing.
            if (webView1.CanGoBack)
            {
                webView1.GoBack();
            }
        }
        void btnWebForward_Click(object sender, EventArgs e)
        {
            if (webView1.CanGoForward)
            {
                webView1.GoForward();
            }
        }

        //監視の開始/停止
        void btnSearch_Click(object sender, EventArgs e)
        {
            // The timer state is the monitoring state; starting reloads mydata.xml from disk and
            // rebuilds the list and URL arrays that addDatatoXML and the title screen rely on.
            if (!timer1.Enabled)
            {
                //XMLファイルの読み込み
                g_my_xml = XElement.Load(@".\mydata.xml");
                listUpTitle_URL();

                //タイマーの開始
                timer1.Start();
                btnSearch.Text = "監視中...";
            }
            else
            {
                timer1.Stop();
                btnSearch.Text = "監視開始";
            }
        }

        /// <summary>
        /// 監視が開始された時に10msに一回実行される処理
        /// </summary>
        async void timer1_Tick(object sender, EventArgs e)
        {
            //おおもとのwebView2内が該当する物だったら（dosが存在しているか、あるいは外部dosと呼ばれる書式になっているか）
            try
            {
                // ExecuteScriptAsync returns the script result as JSON, so a missing element comes
                // back as the text null; a page counts as a game page if it has a dos element or
                // an element named externamDos.
                if (await webView1.ExecuteScriptAsync(@"document.getElementById('dos')") == "null")
                {
                    if (await webView1.ExecuteScriptAsync(@"document.getElementsByName('externamDos')[0]") == "null")
                    {
                        lblTitle.Text = "非ダンおにページ";
                        return;
                    }
                }
                // These three reads decide the screen: the title label's text, and whether the
                // loading and credit labels give anything other than null.
                string result_Title = await webView1.ExecuteScriptAsync(@"document.getElementById('lblTitle').innerText");
                string result_PleaseWait = await webView1.ExecuteScriptAsync(@"document.getElementById('lblLoading').innerText");
                string result_credit = await webView1.ExecuteScriptAsync(@"document.getElementById('lblCredit').innerText");
                // Removes JSON newline escapes and the surrounding quotes, leaving plain title
                // text to compare.
                result_Title = result_Title.Replace(@"\n", "").Replace(@"""", "");
                lblTitle.Text = result_Title;
                //*****作品タイトルが表示されたら
                if (result_Title == "DANCING☆ONIGIRI")
                {
                    // Ticks are not serialised, since each await lets a later 10 ms tick start;
                    // the flag is set synchronously before the first await in this block so an
                    // overlapping tick skips it.
                    if (!trg_title_visible)
                    {
                        Console.WriteLine("タイトルを開いた");
                        trg_title_visible = true;
                        trg_danoni_title_once = true;
                        grpGraph.Visible = true;
                        grpWebView.Visible = true;

                        //続いて選択された作品リストを作ったり、既にそれっぽいXMLが開かれた状況だったら読み込み
                        g_opened_url = webView1.CoreWebView2.Source;
                        //"&scoreId=" をURL末尾に付け足すと、Wrongカウントが0にリセットされるオプション
                        if (g_opened_url.IndexOf("&scoreId") != -1)
                        {
                            // Cuts from the scoreId option to the end so the same chart maps to
                            // one key; a URL ending in ?x=1&scoreId=5 becomes one ending in ?x=1.
                            g_opened_url = g_opened_url.Remove(g_opened_url.IndexOf("&scoreId"));
                        }
                        if (g_opened_url.IndexOf("?scoreId") != -1)
                        {
                            g_opened_url = g_opened_url.Remove(g_opened_url.IndexOf("?scoreId"));
                        }
                        Console.WriteLine("開いたURL:" + g_opened_url);

                        // Registers the chart in mydata.xml on first visit and relists the URLs,
                        // so the lookup below also finds a chart added just now.
                        await addDatatoXML();

                        Console.WriteLine("開いた作品の難易度情報の読み込みを試みます。");
                        // Position in the registered list; -1, for example after a failed parse,
                        // leaves the difficulty arrays as they were.
                        int url_index = Array.IndexOf(g_xml_my_url, g_opened_url);
                        Console.WriteLine("url_index:" + url_index.ToString());
                        if (url_index != -1)
                        {
                            txtCurrentUrl.Text = g_opened_url;
                            //<content id="" >の項目を探して、値が一致する物があれば
                            foreach (XElement el in (g_my_xml.Elements("content").Where(el => (string)el.Attribute("id") == (url_index + 1).ToString()))){
                                g_opened_musictitle = el.Element("title").Value;
                                g_opened_url = el.Element("url").Value;

                                lblmusicTitle.Text = g_opened_musictitle;

                                // difficultynum sets the array sizes; sections are then matched by
                                // id 1 up to that number, and an id with no section leaves its
                                // entries null.
                                int dif_num_total = Convert.ToInt32(el.Element("difficultynum").Value);

                                g_xml_my_difficulty = new string[dif_num_total];
                                g_xml_my_musiclength = new string[dif_num_total];
                                g_xml_my_notes = new string[dif_num_total];
                                g_xml_my_frzStartjdg = new bool[dif_num_total];
                                g_xml_my_highscore = new string[dif_num_total];
                                g_xml_my_highscore_detail = new string[dif_num_total];
                                g_xml_my_highscore_updatedate = new string[dif_num_total];
                                g_xml_my_highscoreshift = new string[dif_num_total];

                                //<content id="" >要素中の<section id="">を使う
                                for (int i = 1; i <= dif_num_total;i++){
                                    // Section id i fills slot i - 1, so array order follows
                                    // section ids rather than document order.
                                    foreach (XElement el2 in (el.Elements("section").Where(el2 => (string)el2.Attribute("id") == i.ToString()))){
                                        g_xml_my_difficulty[i - 1] = el2.Element("difficulty").Value;
                                        g_xml_my_musiclength[i - 1] = el2.Element("musicLength").Value;
                                        g_xml_my_notes[i - 1] = el2.Element("notes").Value;
                                        g_xml_my_frzStartjdg[i - 1] = Convert.ToBoolean(el2.Element("frzStartjdgUse").Value);
                                        g_xml_my_highscore[i - 1] = el2.Element("highScore").Value;
                                        g_xml_my_highscore_detail[i - 1] = el2.Element("highScoreDetail").Value;
                                        g_xml_my_highscore_updatedate[i - 1] = el2.Element("highScoreUpdateDate").Value;
                                        g_xml_my_highscoreshift[i - 1] = el2.Element("highScoreShift").Value;
                                    }
                                }
                            }
                        }
                    }
                    // Every screen branch returns, so at most one screen's work happens per tick.
                    return;
                }
                // Reaching here means the title screen is gone, which re-arms its one-time block
                // for the next visit.
                trg_title_visible = false;
                //****作品が出題を決める設定画面だったら
                if (result_Title == "SETTINGS")
                {
                    if (!trg_setting_visible)
                    {
                        trg_setting_visible = true;
                        grpGraph.Visible = true;
                    }

                    // Autoplay or a non-zero fade-in marks the run as not to be recorded; if
                    // either label is missing, recording stays allowed.
                    string result_autoplay = await webView1.ExecuteScriptAsync(@"document.getElementById('lnkAutoPlay').innerText");
                    string result_fadein = await webView1.ExecuteScriptAsync(@"document.getElementById('lnkFadein').innerText");
                    result_autoplay = result_autoplay.Replace(@"""", "");
                    result_fadein = result_fadein.Replace(@"""", "");
                    if (result_autoplay != "null" && result_fadein != "null")
                    {
                        if (result_autoplay != "OFF" || result_fadein != "0%"){
                            trg_norecord = true;
                        }
                        else {
                            trg_norecord = false;
                        }
                    }
                    else
                    {
                        trg_norecord = false;
                    }

                    string result_dif = await webView1.ExecuteScriptAsync(@"document.getElementById('lnkDifficulty').innerText");
                    // Quotes are stripped, then everything from the first JSON newline escape on,
                    // so extra text after the difficulty name is ignored.
                    result_dif = result_dif.Replace(@"""", "");
                    //名前の後に必ず\nから始まる文字列が付いてくるので、削除処理（EXCEEDだと簡易評価とか付くので）
                    if (result_dif.IndexOf(@"\n") != -1) {
                        result_dif = result_dif.Remove(result_dif.IndexOf(@"\n"));
                    }
                    // The chart is looked up again only when the shown difficulty changes and its
                    // label exists.
                    if (result_dif != g_selected_difficulty && result_dif != "null")
                    {
                        g_selected_difficulty = result_dif;
                        Console.WriteLine("g_selected_difficulty:" + g_selected_difficulty);
                        txtSelectedDifficulty.Text = result_dif;
                        for(int i = 0; i < g_xml_my_difficulty.Length;i++){
                            Console.WriteLine("g_xml_my_difficulty" + i.ToString() + " - " + g_xml_my_difficulty[i]);
                        }
                        Console.WriteLine("txtSelectedDifficulty.Text:" + g_selected_difficulty);
                        // The page's label must equal a stored difficulty name exactly; with no
                        // match, monitoring stops so mydata.xml can be corrected first.
                        int temp_index = Array.IndexOf(g_xml_my_difficulty, g_selected_difficulty);
                        Console.WriteLine("temp_index:" + temp_index.ToString());
                        if (temp_index == -1){
                            MessageBox.Show("作品内の難易度表記と譜面情報に記載されている難易度が一致していません。\r\nmydata.xmlファイルを開き、該当部分の修正をした後に監視を始めて下さい。");
                            btnSearch.Text = "監視開始";
                            timer1.Stop();
                            return;
                        }

                        // Copies the matching section into the selected-difficulty fields used by
                        // play and result; "Unplayed" maps to -1 for the score and to an empty
                        // history.
                        g_selecteddif_totalframe = Convert.ToInt32(g_xml_my_musiclength[temp_index]);
                        g_selecteddif_notes_count = g_xml_my_notes[temp_index];
                        g_selecteddif_frzStartjdg = g_xml_my_frzStartjdg[temp_index];
                        g_selecteddif_highscore_detail = g_xml_my_highscore_detail[temp_index];
                        g_selecteddif_highscore_updatedate = g_xml_my_highscore_updatedate[temp_index];
                        if (g_xml_my_highscore[temp_index] == "Unplayed")
                        {
                            g_selecteddif_highscore = -1;
                        }
                        else
                        {
                            g_selecteddif_highscore = Convert.ToInt32(g_xml_my_highscore[temp_index]);
                        }
                        if (g_xml_my_highscoreshift[temp_index] == "Unplayed")
                        {
                            g_selecteddif_highscoreshift = new int[0, 0];
                        }
                        else
                        {
                            // Splitting on both '-' and ',' flattens the history into alternating
                            // frame and score: "120-2,300-4" becomes 120, 2, 300, 4, giving rows
                            // (120, 2) and (300, 4), with i / 2 picking the row and i % 2 the
                            // column.
                            string[] temp_highscore_split = g_xml_my_highscoreshift[temp_index].Split(new char[] { '-', ',' }); //文字列を[-]と[,]で分割し文字列の配列に格納
                            g_selecteddif_highscoreshift = new int[temp_highscore_split.Length / 2, 2];

                            for (int i = 0; i < temp_highscore_split.Length; i++)
                            {
                                g_selecteddif_highscoreshift[i / 2, i % 2] = Convert.ToInt32(temp_highscore_split[i]);
                            }
                        }
                        txtMusicFrames.Text = g_selecteddif_totalframe.ToString();
                        txtNotes.Text = g_selecteddif_notes_count;
                        // Shows the best score, -1 when unplayed, above its stored judgment line.
                        lblHighScore.Text = g_selecteddif_highscore.ToString() + "\r\n" + g_selecteddif_highscore_detail;
                    }
                    return;
                }
                trg_setting_visible = false;
                // ***NoweLoadingが表示されたら
                // PleaseWaitのラベルにテキストが表示されている間ならば繰り返す
                if (result_PleaseWait != "null"){
                    // While the loading label exists, each tick ends here.
                    if (!trg_loading_visible)
                    {
                        trg_loading_visible = true;
                        if (trg_danoni_title_once)
                        {
                            Console.WriteLine("NowLoadingに入った");
                            int temp_index = Array.IndexOf(g_xml_my_difficulty, txtSelectedDifficulty.Text);
                        }
                    }
                    return;
                }
                trg_loading_visible = false;
                //*** Credit画面であれば
                if (result_credit == "null")
                {
                    // No credit label means no play in progress; clearing the flag lets the next
                    // play start be detected.
                    trg_credit_visible = false;
                }
                else
                {
                    // The frame counter drives play-start detection, the history replay, the score
                    // log and the tenth markers.
                    string result_framecount = await webView1.ExecuteScriptAsync(@"document.getElementById('lblframe').innerText");
                    result_framecount = result_framecount.Replace(@"""", "");
                    lblFrame.Text = result_framecount;
                    int temp_i;
                    // A play start is a credit screen with the frame counter at 5 or less; because
                    // the else branch below clears the flag again, this reset can repeat on ticks
                    // while the counter is still within those first frames.
                    if (!trg_credit_visible && int.TryParse(result_framecount, out temp_i) && temp_i <= 5)
                    {
                        Console.WriteLine("演奏が始まった");
                        trg_credit_visible = true;
                        // With the checkbox ticked, the side panels hide during play; the title
                        // and result screens show them again.
                        if (chkGroupboxVisible.Checked == true)
                        {
                            grpGraph.Visible = false;
                            grpWebView.Visible = false;
                        }
                        trg_setting_visible = false;
                        trg_result_visible = false;
                        trg_loading_visible = false;

                        // Length and note counts come from the text boxes, so values changed with
                        // the Edit buttons apply from the next play.
                        g_selecteddif_notes_count = txtNotes.Text;
                        g_selecteddif_totalframe = Convert.ToInt32(txtMusicFrames.Text);
                        // Sized to the chart length in frames; each logged score change takes one
                        // row.
                        g_scoredata_current = new int[g_selecteddif_totalframe, 2];
                        lastscore = 0;
                        lastrate = 0;
                        lastrate_mybest = 0;
                        lastrate_target = 0;
                        score_change_count = 0;

                        lblVsTarget.Text = "0";
                        lblVsTarget.ForeColor = Color.WhiteSmoke;
                        lblVsMybest.Text = "0";
                        lblVsMybest.ForeColor = Color.WhiteSmoke;
                        lblNowrate.Text = "0.00%";
                        g_currentscore = 0;
                        currentscore_highscore = 0;

                        //MaxScoreを設定
                        string[] temp_notes = g_selecteddif_notes_count.Split(new char[] { '+' });
                        // The maximum score is twice the note count, and when freeze starts are
                        // judged each freeze counts twice: "300+20" gives /640, or /680 with
                        // freeze starts.
                        if (g_selecteddif_frzStartjdg == false)
                        {
                            lblMaxScore.Text = "/" + (((Convert.ToInt32(temp_notes[0]) + Convert.ToInt32(temp_notes[1])) * 2)).ToString();
                        }
                        else
                        {
                            lblMaxScore.Text = "/" + (((Convert.ToInt32(temp_notes[0]) + (Convert.ToInt32(temp_notes[1]) * 2)) * 2)).ToString();
                        }

                        lblHighScoreTarget.Text = "0";
                        lblCurrentScore.Text = "0";
                        // Restarts the best-run replay from its first row and re-arms it after any
                        // earlier replay error.
                        highscore_shift_watched_index = 0;
                        trg_highscoretransition_overflow = false;
                        lblHighScore.Text = g_selecteddif_highscore.ToString() + "\r\n" + g_selecteddif_highscore_detail;
                        // The first tenth marker falls at one tenth of the chart length.
                        thr_ratio = 1;

                        // Clears each bitmap to black, since per-tick drawing only adds strips on
                        // top and the previous play's bars would otherwise remain.
                        Graphics temp_g = Graphics.FromImage(picBar.Image);
                        temp_g.FillRectangle(Brushes.Black, new Rectangle(0, 0, picBar.Width, picBar.Height));
                        picBar.Refresh();
                        temp_g.Dispose();
                        Graphics temp_g2 = Graphics.FromImage(picBar_mybest.Image);
                        temp_g2.FillRectangle(Brushes.Black, new Rectangle(0, 0, picBar_mybest.Width, picBar_mybest.Height));
                        picBar_mybest.Refresh();
                        temp_g2.Dispose();
                        Graphics temp_g3 = Graphics.FromImage(picBar_target.Image);
                        temp_g3.FillRectangle(Brushes.Black, new Rectangle(0, 0, picBar_target.Width, picBar_target.Height));
                        picBar_target.Refresh();
                        temp_g3.Dispose();
                    }
                    else
                    {
                        trg_credit_visible = false;
                    }

                    ////*** 自分の過去最高スコアを更新していたら、青表示のスコア変化点を更新
                    if (g_selecteddif_highscore != -1)
                    {
                        // Replays the recorded best: when the frame counter reaches the next
                        // recorded frame, that row's score becomes the comparison value. One row
                        // is consumed per tick, so rows whose frames have already passed are
                        // caught up on the following ticks.
                        try
                        {
                            if (trg_highscoretransition_overflow == false && (highscore_shift_watched_index < g_selecteddif_highscoreshift.GetLength(0)) && g_selecteddif_highscoreshift[highscore_shift_watched_index, 0] <= Convert.ToInt32(result_framecount))
                            {

                                currentscore_highscore = g_selecteddif_highscoreshift[highscore_shift_watched_index, 1];
                                lblHighScoreTarget.Text = currentscore_highscore.ToString();
                                highscore_shift_watched_index++;
                            }
                        }
                        catch (Exception catch1)
                        {
                            // On an error, the previous row's score is used and the overflow flag
                            // stops further replay for this play.
                            highscore_shift_watched_index--;
                            currentscore_highscore = g_selecteddif_highscoreshift[highscore_shift_watched_index, 1];
                            lblHighScoreTarget.Text = currentscore_highscore.ToString();
                            Console.WriteLine("currentscore_highscore:" + currentscore_highscore.ToString());
                            Console.WriteLine(catch1.Message + "\r\n" + catch1.StackTrace + "\r\n");
                            txtLog.AppendText(catch1.Message + "\r\n" + catch1.StackTrace + "\r\n");
                            trg_highscoretransition_overflow = true;
                        }
                    }

                    ////**** Judgeを更新して、IIやShakinなどの数を取る
                    try {
                        // Each judgment label is read in turn; a missing or non-numeric one makes
                        // Convert throw, and the catch below only logs, so that tick ends without
                        // drawing.
                        string result_Ii = await webView1.ExecuteScriptAsync(@"document.getElementById('lblIi').innerText");
                        string result_Shakin = await webView1.ExecuteScriptAsync(@"document.getElementById('lblShakin').innerText");
                        string result_Matari = await webView1.ExecuteScriptAsync(@"document.getElementById('lblMatari').innerText");
                        string result_Shobon = await webView1.ExecuteScriptAsync(@"document.getElementById('lblShobon').innerText");
                        string result_Uwan = await webView1.ExecuteScriptAsync(@"document.getElementById('lblUwan').innerText");
                        string result_Kita = await webView1.ExecuteScriptAsync(@"document.getElementById('lblKita').innerText");
                        string result_Ikunai = await webView1.ExecuteScriptAsync(@"document.getElementById('lblIknai').innerText");
                        string result_MCombo = await webView1.ExecuteScriptAsync(@"document.getElementById('lblMCombo').innerText");
                        string result_FrzCombo = await webView1.ExecuteScriptAsync(@"document.getElementById('lblFCombo').innerText");
                        int result_Ii_int = Convert.ToInt32(result_Ii.Replace(@"""", ""));
                        int result_Shakin_int = Convert.ToInt32(result_Shakin.Replace(@"""", ""));
                        int result_Matari_int = Convert.ToInt32(result_Matari.Replace(@"""", ""));
                        int result_Shobon_int = Convert.ToInt32(result_Shobon.Replace(@"""", ""));
                        int result_Uwan_int = Convert.ToInt32(result_Uwan.Replace(@"""", ""));
                        int result_Kita_int = Convert.ToInt32(result_Kita.Replace(@"""", ""));
                        int result_Ikunai_int = Convert.ToInt32(result_Ikunai.Replace(@"""", ""));
                        result_Ii = result_Ii.Replace(@"""", "");
                        result_Shakin = result_Shakin.Replace(@"""", "");
                        result_Matari = result_Matari.Replace(@"""", "");
                        result_Shobon = result_Shobon.Replace(@"""", "");
                        result_Uwan = result_Uwan.Replace(@"""", "");
                        result_Kita = result_Kita.Replace(@"""", "");
                        result_Ikunai = result_Ikunai.Replace(@"""", "");
                        result_MCombo = result_MCombo.Replace(@"""", "");
                        result_FrzCombo = result_FrzCombo.Replace(@"""", "");
                        // Shown as the five judgment counts, then the two freeze results, then the
                        // two combo counts, joined by dashes and slashes.
                        lblResult.Text = $"{result_Ii}-{result_Shakin}-{result_Matari}-{result_Shobon}-{result_Uwan}/{result_Kita}-{result_Ikunai}/{result_MCombo}-{result_FrzCombo}";

                        // The score is 2 per Ii, 1 per Shakin and 2 per Kita; for example 100, 10
                        // and 5 give 220.
                        g_currentscore = (result_Ii_int * 2) + (result_Shakin_int) + (result_Kita_int * 2);
                        // Logs (frame, score) only when the score moved since the last logged
                        // change.
                        if (g_currentscore != lastscore)
                        {
                            g_scoredata_current[score_change_count, 0] = Convert.ToInt32(result_framecount);
                            g_scoredata_current[score_change_count, 1] = g_currentscore;
                            score_change_count++;
                            lastscore = g_currentscore;
                        }
                        string[] temp_notes = g_selecteddif_notes_count.Split(new char[] { '+' });
                        // The same maximum shown at play start, recomputed every tick from the
                        // note counts.
                        double temp_maxscore = (Convert.ToInt32(temp_notes[0]) + Convert.ToInt32(temp_notes[1])) * 2;
                        if (g_selecteddif_frzStartjdg == false)
                        {
                            temp_maxscore = (Convert.ToInt32(temp_notes[0]) + Convert.ToInt32(temp_notes[1])) * 2;
                        }
                        else
                        {
                            temp_maxscore = (Convert.ToInt32(temp_notes[0]) + (Convert.ToInt32(temp_notes[1]) * 2)) * 2;
                        }
                        // Percentage to two places, rounding halves away from zero: 220 of 640 is
                        // 34.375, shown as 34.38%.
                        double temp_rate = Math.Round((100 * g_currentscore) / temp_maxscore, 2, MidpointRounding.AwayFromZero);
                        lblNowrate.Text = temp_rate.ToString("F2") + "%";
                        lblCurrentScore.Text = g_currentscore.ToString();

                        // Target pace is the chosen percentage times 2 points for every judged
                        // note, counting all seven judgments including Kita and Ikunai; at 90 with
                        // 115 judged it is 0.9 x 2 x 115 = 207.
                        double temp_score_targetscore = ((double)numericUpDown1.Value * 0.01) * 2 * (result_Ii_int + result_Shakin_int + result_Matari_int + result_Shobon_int + result_Uwan_int + result_Kita_int + result_Ikunai_int);
                        // Lead over the target pace, floored: 220 against 207 shows 13 in white,
                        // while a deficit shows its size in red without the minus sign.
                        double temp_target_result = Math.Floor(g_currentscore - temp_score_targetscore);
                        if (temp_target_result >= 0)
                        {
                            lblVsTarget.ForeColor = Color.WhiteSmoke;
                            lblVsTarget.Text = temp_target_result.ToString();
                        }
                        else
                        {
                            lblVsTarget.ForeColor = Color.Red;
                            lblVsTarget.Text = temp_target_result.ToString().Replace("-", "");
                        }

                        bool trg_dotline = false;

                        ////// スコア表示棒
                        Graphics temp_g_bar = Graphics.FromImage(picBar.Image);
                        SolidBrush temp_sb_nospeed = new SolidBrush(Color.FromArgb(4, 57, 87));
                        SolidBrush temp_sb_hospeed = new SolidBrush(Color.FromArgb(45, 100, 160));
                        // 5 pixels per percent, so 100% fills the 500-pixel bar; the strip painted
                        // runs from the stored height up to the new one.
                        int temp_currentgraph_height = (int)Math.Floor(temp_rate * 5);
                        int temp_currentgraph_combo = temp_currentgraph_height - lastrate;

                        // Lighter blue while the score is ahead of the recorded best at this
                        // moment, darker blue otherwise.
                        if ((g_currentscore - currentscore_highscore) > 0)
                        {
                            temp_g_bar.FillRectangle(temp_sb_hospeed, new Rectangle(0, picBar.Height - temp_currentgraph_height, picBar.Width, temp_currentgraph_combo));
                        }
                        else
                        {
                            temp_g_bar.FillRectangle(temp_sb_nospeed, new Rectangle(0, picBar.Height - temp_currentgraph_height, picBar.Width, temp_currentgraph_combo));
                        }
                        // Draws a grey one-pixel marker at the current height once the frame
                        // reaches the next tenth of the chart length, so a 6000-frame chart gets
                        // markers at 600, 1200 and so on; a length of 99999 means unknown and gets
                        // none.
                        if (g_selecteddif_totalframe != 99999 && ((int)Math.Floor(g_selecteddif_totalframe * (thr_ratio / 10)) <= Convert.ToInt32(lblFrame.Text)))
                        {
                            trg_dotline = true;
                            temp_g_bar.FillRectangle(Brushes.DarkGray, new Rectangle(0, picBar.Height - (temp_currentgraph_height), picBar.Width, 1));
                        }
                        picBar.Refresh();
                        temp_g_bar.Dispose();
                        temp_sb_nospeed.Dispose();
                        temp_sb_hospeed.Dispose();

                        // The stored height only rises, so a falling rate leaves the painted bar
                        // unchanged.
                        if ((temp_currentgraph_height - lastrate) >= 1)
                        {
                            lastrate = temp_currentgraph_height;
                        }

                        ////// MyBestを更新していたらスコア表示棒を更新
                        if (g_selecteddif_highscore != -1)
                        {
                            // The best bar and its difference label use the replayed best-run
                            // score at this moment, not the final best.
                            double temp_rate_mybest = Math.Round(100 * currentscore_highscore / temp_maxscore, 2, MidpointRounding.AwayFromZero);
                            int temp_mybestscore_diff = g_currentscore - currentscore_highscore;
                            if (temp_mybestscore_diff >= 0)
                            {
                                lblVsMybest.ForeColor = Color.WhiteSmoke;
                                lblVsMybest.Text = temp_mybestscore_diff.ToString();
                            }
                            else
                            {
                                lblVsMybest.ForeColor = Color.Red;
                                lblVsMybest.Text = temp_mybestscore_diff.ToString().Replace("-", "");
                            }
                            Graphics temp_g_bar_mybest = Graphics.FromImage(picBar_mybest.Image);
                            SolidBrush temp_sb_mybest = new SolidBrush(Color.FromArgb(13, 60, 43));
                            int temp_currentgraph_height_mybest = (int)Math.Floor(temp_rate_mybest * 5);
                            int temp_currentgraph_combo_mybest = temp_currentgraph_height_mybest - lastrate_mybest;
                            temp_g_bar_mybest.FillRectangle(temp_sb_mybest, new Rectangle(0, picBar_mybest.Height - temp_currentgraph_height_mybest, picBar_mybest.Width, temp_currentgraph_combo_mybest));
                            if (g_selecteddif_totalframe != 99999 && ((int)Math.Floor(g_selecteddif_totalframe * (thr_ratio / 10)) <= Convert.ToInt32(lblFrame.Text)))
                            {
                                trg_dotline = true;
                                temp_g_bar_mybest.FillRectangle(Brushes.DarkGray, new Rectangle(0, picBar_mybest.Height - (temp_currentgraph_height_mybest), picBar_mybest.Width, 1));
                            }
                            picBar_mybest.Refresh();
                            temp_g_bar_mybest.Dispose();
                            temp_sb_mybest.Dispose();

                            if ((temp_currentgraph_height_mybest - lastrate_mybest) >= 1)
                            {
                                lastrate_mybest = temp_currentgraph_height_mybest;
                            }
                        }

                        ////↓：残念ゲージを表示
                        double temp_target_result_rate = Math.Round(100 * temp_score_targetscore / temp_maxscore, 2, MidpointRounding.AwayFromZero);
                        // The target bar plots the target-pace score on the same
                        // 5-pixels-per-percent scale.
                        Graphics temp_g_bar_target = Graphics.FromImage(picBar_target.Image);
                        SolidBrush temp_sb_target = new SolidBrush(Color.FromArgb(72, 0, 0));
                        int temp_currentgraph_height_target = (int)Math.Floor(temp_target_result_rate * 5);
                        int temp_currentgraph_combo_target = temp_currentgraph_height_target - lastrate_target;
                        temp_g_bar_target.FillRectangle(temp_sb_target, new Rectangle(0, picBar_target.Height - temp_currentgraph_height_target, picBar_target.Width, temp_currentgraph_combo_target));

                        if (g_selecteddif_totalframe != 99999 && ((int)Math.Floor(g_selecteddif_totalframe * (thr_ratio / 10)) <= Convert.ToInt32(lblFrame.Text)))
                        {
                            trg_dotline = true;
                            temp_g_bar_target.FillRectangle(Brushes.DarkGray, new Rectangle(0, picBar_target.Height - (temp_currentgraph_height_target), picBar_target.Width, 1));
                        }
                        picBar_target.Refresh();
                        temp_g_bar_target.Dispose();
                        temp_sb_target.Dispose();

                        if ((temp_currentgraph_height_target - lastrate_target) >= 1)
                        {
                            lastrate_target = temp_currentgraph_height_target;
                        }
                        // Advances to the next tenth once per tick, however many bars drew the
                        // marker.
                        if (trg_dotline == true){
                            thr_ratio++;
                        }

                    }  catch (Exception catch1 ){
                        Console.WriteLine(catch1.Message + "\r\n" + catch1.StackTrace + "\r\n");
                    }
                    return;
                }
                //*** リザルト画面に来たら
                if (result_Title == "RESULT")
                {
                    // The result work runs once per visit to the result screen, and recording is
                    // skipped for autoplay or fade-in runs.
                    if (!trg_result_visible)
                    {
                        trg_result_visible = true;
                        Console.WriteLine("リザルト画面が開かれました。");
                        grpGraph.Visible = true;
                        grpWebView.Visible = true;
                        if (trg_norecord == true)
                        {
                            return;
                        }

                        Console.WriteLine("g_currentscore:" + g_currentscore.ToString() + ", g_selecteddif_highscore:" + g_selecteddif_highscore.ToString());
                        // An unplayed chart holds -1, so any finished score replaces it.
                        if (g_currentscore > g_selecteddif_highscore)
                        {
                            Console.WriteLine("ハイスコア更新しました");
                            string[] temp_shift_string = new string[score_change_count];
                            Console.WriteLine("temp_1dimarray:" + temp_shift_string.Length);
                            Console.WriteLine("g_scoredata_current:" + g_scoredata_current.Length);
                            int[,] temp_2dimarray = new int[score_change_count, 2];
                            // Array.Copy treats 2-D arrays in row-major order, so the first
                            // score_change_count * 2 elements are exactly the logged rows.
                            Array.Copy(g_scoredata_current, temp_2dimarray, (score_change_count * 2));
                            for (int i = 0; i < score_change_count; i++) {
                                temp_shift_string[i] = g_scoredata_current[i, 0] + "-" + g_scoredata_current[i,1];
                            }
                            // History text is "frame-score" pairs joined by commas, such as
                            // "120-2,300-4", and every ",0-0" in it is removed.
                            string temp_output_scorechanged = string.Join(",", temp_shift_string);
                            temp_output_scorechanged = temp_output_scorechanged.Replace(",0-0", "");

                            int url_index = Array.IndexOf(g_xml_my_url, g_opened_url);
                            if (url_index != -1){
                                //<content id="" >の項目を探して、値が一致する物があれば
                                foreach (XElement el in (g_my_xml.Elements("content").Where(el => (string)el.Attribute("id") == (url_index + 1).ToString())))
                                {
                                    // The section is found from the difficulty text box, so that
                                    // text must still equal a stored difficulty name; the section
                                    // id is that index + 1.
                                    int temp_difficulty_num = Array.IndexOf(g_xml_my_difficulty, txtSelectedDifficulty.Text);
                                    Console.WriteLine("temp_difficulty_num:" + temp_difficulty_num.ToString());
                                    foreach (XElement el2 in (el.Elements("section").Where(el2 => ((string)el2.Attribute("id") == (temp_difficulty_num + 1).ToString()))))
                                    {
                                        el2.Element("highScore").Value = g_currentscore.ToString();
                                        el2.Element("highScoreDetail").Value = lblResult.Text;
                                        el2.Element("highScoreUpdateDate").Value = DateTime.Now.ToString("yyyy-MM-dd");
                                        el2.Element("highScoreShift").Value = temp_output_scorechanged;
                                    }
                                }
                                // FileMode.Create truncates the file, and the whole in-memory
                                // document is written back.
                                FileStream resultsave_fs = new FileStream(@".\mydata.xml", FileMode.Create);
                                g_my_xml.Save(resultsave_fs);
                                resultsave_fs.Close();
                                resultsave_fs.Dispose();
                                // The in-memory fields change too, so a retry without leaving the
                                // page compares against the new best.
                                g_selecteddif_highscore = g_currentscore;
                                g_selecteddif_highscore_detail = lblResult.Text;
                                g_selecteddif_highscore_updatedate = DateTime.Now.ToString("yyyy-MM-dd");
                                g_selecteddif_highscoreshift = temp_2dimarray;
                            }
                        }
                        // A length of 99999 is a placeholder; the first finished play stores the
                        // frame counter plus 2 as the real length, so 5432 becomes 5434.
                        if (g_selecteddif_totalframe == 99999)
                        {
                            int url_index = Array.IndexOf(g_xml_my_url, g_opened_url);
                            if (url_index != -1)
                            {
                                foreach (XElement el in (g_my_xml.Elements("content").Where(el => (string)el.Attribute("id") == (url_index + 1).ToString())))
                                {
                                    int temp_difficulty_num = Array.IndexOf(g_xml_my_difficulty, txtSelectedDifficulty.Text);
                                    Console.WriteLine("temp_difficulty_num:" + temp_difficulty_num.ToString());
                                    foreach (XElement el2 in el.Elements("section").Where(el2 => (string)el2.Attribute("id") == (temp_difficulty_num + 1).ToString()))
                                    {
                                        XElement element = el2.Element("musicLength");
                                        element.Value = (Convert.ToInt32(lblFrame.Text) + 2).ToString();
                                    }
                                }
                                FileStream resultsave_fs = new FileStream(@".\mydata.xml", FileMode.Create);
                                g_my_xml.Save(resultsave_fs);
                                resultsave_fs.Close();
                                resultsave_fs.Dispose();
                                g_selecteddif_totalframe = Convert.ToInt32(lblFrame.Text) + 2;
                                txtMusicFrames.Text = (Convert.ToInt32(lblFrame.Text) + 2).ToString();
                            }
                        }
                    }
                    return;
                }
                // Not on the result screen, so its one-time block can run on the next visit.
                trg_result_visible = false;
            }
            catch (Exception catch1)
            {
                Console.WriteLine(catch1.Message + "\r\n" + catch1.StackTrace + "\r\n");
                txtLog.AppendText(catch1.Message + "\r\n" + catch1.StackTrace + "\r\n");
                // Any failure not caught inside a branch logs to the settings panel's log box and
                // stops monitoring until the button is clicked again.
                timer1.Stop();
                btnSearch.Text = "監視開始";
            }
        }
        /// <summary>
        /// 該当する曲の情報をすべて取得する
        /// </summary>
        private async Task getDanOniInfo()
        {
            Console.WriteLine("作品の各種情報の取得を試みます。");
            try
            {
                // Freeze-start judging as set by the setting script; a frzStartjdgUse entry in the
                // chart text overrides it further down.
                bool temp_trg_frzStartjdg = false;

                //dosの取得
                Console.WriteLine("dos情報の取得を試みます。");
                // Some pages keep the chart text as element text and others in its value; an empty
                // JSON string ("") switches to reading value.
                string result_dos = await webView1.ExecuteScriptAsync(@"document.getElementById('dos').innerText");
                if (result_dos == "\"\"") //dosが隠し扱いになっている場合は、dosではなくvalueに値を取る
                {
                    result_dos = await webView1.ExecuteScriptAsync(@"document.getElementById('dos').value");
                }
                // Drops JSON newline escapes and turns each '&' into '|', so every key=value entry
                // ends at a '|' and can be cut out with IndexOf("|") below.
                result_dos = result_dos.Replace(@"\n", "").Replace("&", "|"); //わかりやすくするために置換して[&]を縦棒に変換、改行も消す
                Console.WriteLine(result_dos);

                //もしdosが外部ファイル扱いになっているようだったら、徒労だけど再度値の取得を試みる
                bool temp_ifexternaldos = false;
                // Text of 100 characters or fewer is taken to mean the chart data is in an
                // external file referenced from the page head.
                if (result_dos.Length <= 100)
                {
                    Console.WriteLine("外部埋め込みっぽい");
                    temp_ifexternaldos = true;
                }

                // The head HTML arrives JSON-encoded, so it is decoded into a plain string before
                // scanning for script sources.
                string result_htmlhead = JsonConvert.DeserializeObject<string>(await webView1.ExecuteScriptAsync(@"document.head.outerHTML"));
                Console.WriteLine(result_htmlhead);

                // Each src="..." match is resolved against the current page URL, turning relative
                // paths into absolute ones.
                foreach (Match m in Regex.Matches(result_htmlhead, @"src="".{1,}?""")){
                    int index = m.Index;
                    string value = m.Value.Replace(@"""", "").Replace(@"src=", "");
                    Console.WriteLine("index:" + index + ", value:" + value);
                    Uri uri = (new Uri(new Uri(webView1.CoreWebView2.Source), value));

                    Console.WriteLine(uri.AbsoluteUri);
                    //"danoni_setting.js"または、"danoni_setting.js?new_js_checker"には譜面の情報が書いてある
                    if (uri.AbsoluteUri.IndexOf("danoni_setting") != -1) //danoni_setting.jsではfrzStartjdgUseを取ってくる
                    {
                        try{
                            // GetHtml downloads synchronously; any failure is swallowed and leaves
                            // the freeze-start setting unchanged.
                            string gethtml__danoni_setting_js = GetHtml(uri.AbsoluteUri);
                            if (Regex.IsMatch(gethtml__danoni_setting_js, @"frzStartjdgUse.{1,}?;")){
                                Match m_mi__frzStartjdgUse_result = Regex.Match(gethtml__danoni_setting_js, @"frzStartjdgUse.{1,}?;");
                                Console.WriteLine("result_frzStartjdg:" + m_mi__frzStartjdgUse_result.Value);
                                // Any occurrence of true in the text matched up to the semicolon
                                // turns freeze-start judging on.
                                if (m_mi__frzStartjdgUse_result.Value.IndexOf("true") != -1)
                                {
                                    temp_trg_frzStartjdg = true;
                                }
                            }
                        } catch{
                            //ひとまずtry-catchしておかないと、別にファイルが無いのにエラーで止まってしまう
                        }
                    }

                    //もしdosが外部ファイル扱いになっているようだったらdosは取れた気がするので後は節の終わり時刻等瑣末な部分だけ拾えればいいよ
                    if (temp_ifexternaldos == true)
                    {
                        // Only sources with a query after txt or js are fetched, and one
                        // containing left_data= replaces the chart text, with '&' mapped to '|' as
                        // above.
                        if (uri.AbsoluteUri.IndexOf("txt?") != -1 || uri.AbsoluteUri.IndexOf("js?") != -1) {
                            try {
                                string gethtml_dosotosinglejs = GetHtml(uri.AbsoluteUri);
                                if (gethtml_dosotosinglejs.IndexOf("left_data=") != -1) {
                                    Console.WriteLine(gethtml_dosotosinglejs);
                                    result_dos = gethtml_dosotosinglejs.Replace("&", "|");
                                }
                            } catch {
                                //ひとまずtry-catchしておかないと、別にファイルが無いのにエラーで止まってしまう
                            }
                        }
                    }
                }

                //作品URLの取得、予備でgetDanOniInfo関数内で取得
                Console.WriteLine("作品URLの取得を試みます。");
                // The URL comes from the title screen's stripped page address, not from the page
                // content.
                string result_url = g_opened_url;
                Console.WriteLine(result_url);

                //曲名の取得、予備でgetDanOniInfo関数内で取得
                Console.WriteLine("曲名の取得を試みます。");
                // Takes the text from musicTitle= to the next '|'; with no musicTitle= entry
                // IndexOf gives -1, Remove throws, and the catch below leaves nothing to register.
                string result_musictitle = result_dos.Remove(0, result_dos.IndexOf("musicTitle="));
                result_musictitle = result_musictitle.Remove(result_musictitle.IndexOf("|"));
                result_musictitle = result_musictitle.Replace("musicTitle=", "");
                // Keeps only what precedes the first comma, so "Song,Artist" gives "Song".
                if (CountOf(result_musictitle, ",") >= 1)//"作品名&folderName="でmusicTitleが未定義で入っているパターンは回避
                {
                    result_musictitle = result_musictitle.Remove(IndexOfTimes(result_musictitle, ",", 1));
                }
                Console.WriteLine(result_musictitle);

                //難易度情報の取得
                Console.WriteLine("難易度情報の取得を試みます。");
                string temp_result_dif_dos = result_dos.Remove(0, result_dos.IndexOf("difData="));
                // difData runs to the next '|' and holds one entry per difficulty separated by
                // '$'; its length sets the difficulty count for every array below.
                string[] result_dif = temp_result_dif_dos.Remove(temp_result_dif_dos.IndexOf("|")).Replace("difData=", "").Split(new char[] { '$' }); 
                //まず、"difData="を使って" | "より前から始まる該当データを取り出し、"difData="の文字列を削除する。その後最初に出てくる[|]より前を取り、[$]を目印に文字列を大きな配列に突っ込む
                for (int i = 0;i < result_dif.Length;i++){
                    //[,]をカウントして、1（足すKeyのカンマ）より大きい/小さいで条件分岐
                    if (CountOf(result_dif[i], ",") <= 1)
                    {
                        result_dif[i] = result_dif[i];
                    }
                    else
                    {
                        // Keeps the text up to the second comma, then turns commas into " key / ",
                        // so "7,Normal,5" becomes "7 key / Normal"; anything from "::" on is
                        // dropped.
                        result_dif[i] = result_dif[i].Remove(IndexOfTimes(result_dif[i], ",", 2));
                    }
                    result_dif[i] = result_dif[i].Replace(",", " key / ");
                    if (result_dif[i].IndexOf("::") != -1) //"::"はEXCEED専用。ハイフンで区切られて簡易評価が入ってくる
                    {
                        result_dif[i] = result_dif[i].Remove(result_dif[i].IndexOf("::"));
                    }
                    Console.WriteLine(result_dif[i]);
                }
   
                string[] result_startFrame = new string[result_dif.Length];
                string[] result_fadeFrameone = new string[result_dif.Length];
                string[] result_fadeFrametwo = new string[result_dif.Length];
                string[] result_endFrame = new string[result_dif.Length];
                string[] result_totalFrame = new string[result_dif.Length];
                string[] result_notes_nor = new string[result_dif.Length];
                bool[] result_frzStartjdg = new bool[result_dif.Length];

                //曲長の取得
                Console.WriteLine("曲長の取得を試みます。");
                // startFrame, endFrame and fadeFrame are read the same way: '$' splits per
                // difficulty, missing trailing entries are padded with nulls, and a value without
                // '$' applies to every difficulty.
                if (result_dos.IndexOf("startFrame=") != -1)
                {
                    //曲の始端位置を文字列として取得する（カンマ区切り、単位はフレーム）
                    string temp_resultMusicLength = result_dos.Remove(0, result_dos.IndexOf("startFrame="));
                    temp_resultMusicLength = temp_resultMusicLength.Remove(temp_resultMusicLength.IndexOf("|"));
                    temp_resultMusicLength = temp_resultMusicLength.Replace("startFrame=", "");
                    if (temp_resultMusicLength.IndexOf("$") != -1)
                    {
                        result_startFrame = temp_resultMusicLength.Split(new char[] { '$' });
                        // Pads the split up to the difficulty count: with three difficulties and
                        // "100$200", one null slot is added and later read as 0.
                        int temp_originalarray = result_dif.Length - CountOf(temp_resultMusicLength, "$") - 1;
                        if (temp_originalarray > 0)
                        {
                            Array.Resize(ref result_startFrame, result_startFrame.Length + temp_originalarray);
                        }
                    }
                    else
                    {
                        result_startFrame[0] = temp_resultMusicLength;
                    }
                    for (int i = 0; i < result_startFrame.Length; i++)
                    {
                        // Without '$', every slot converts slot 0; converting an already converted
                        // value returns it unchanged because it has no ':' or '.'.
                        if (temp_resultMusicLength.IndexOf("$") == -1)
                        {
                            result_startFrame[i] = ConvertTimerToFrame(result_startFrame[0]);
                        }
                        else if (result_startFrame[i] == null || result_startFrame[i] == ""){
                            result_startFrame[i] = "0";
                        }
                        else
                        {
                            result_startFrame[i] = ConvertTimerToFrame(result_startFrame[i]);
                        }
                    }
                }
                else
                {
                    // With no startFrame, every difficulty starts at frame 0.
                    for (int i = 0; i < result_startFrame.Length; i++)
                    {
                        result_startFrame[i] = "0";
                    }
                }

                //曲の終端位置を文字列で取得 -1になることを確認したらundef
                if (result_dos.IndexOf("endFrame=") != -1)
                {
                    string temp_resultMusicLength_endFrame = result_dos.Remove(0, result_dos.IndexOf("endFrame="));
                    temp_resultMusicLength_endFrame = temp_resultMusicLength_endFrame.Remove(temp_resultMusicLength_endFrame.IndexOf("|"));
                    temp_resultMusicLength_endFrame = temp_resultMusicLength_endFrame.Replace("endFrame=", "");
                    if (temp_resultMusicLength_endFrame.IndexOf("$") != -1)
                    {
                        result_endFrame = temp_resultMusicLength_endFrame.Split(new char[] { '$' });
                        int temp_originalarray = result_dif.Length - CountOf(temp_resultMusicLength_endFrame, "$") - 1;
                        if (temp_originalarray > 0)
                        {
                            Array.Resize(ref result_endFrame, result_endFrame.Length + temp_originalarray);
                        }
                    }
                    else
                    {
                        result_endFrame[0] = temp_resultMusicLength_endFrame;
                    }
                    for (int i = 0; i < result_endFrame.Length; i++)
                    {
                        if (temp_resultMusicLength_endFrame.IndexOf("$") == -1)
                        {
                            result_endFrame[i] = ConvertTimerToFrame(result_endFrame[0]);
                        }
                        else if (result_endFrame[i] == null || result_endFrame[i] == "")
                        {
                            // A blank end for one difficulty becomes undef, the same as a missing
                            // endFrame.
                            result_endFrame[i] = "undef";
                        }
                        else
                        {
                            result_endFrame[i] = ConvertTimerToFrame(result_endFrame[i]);
                        }
                    }
                }
                else //undefined扱い（デフォルトが演奏可能時間, ただし Wronc!Wronc!Wronc...が見切れないように約3秒マージンを取るものとする）
                {
                    for (int i = 0; i < result_endFrame.Length; i++)
                    {
                        result_endFrame[i] = "undef";
                    }
                }

                //fadeFrameの取得 文字列で取得して、フレームが一致するかどうかを判定させる。また"60,360"みたいな書式のを分解する
                if (result_dos.IndexOf("fadeFrame=") != -1)
                {
                    string temp_resultMusicLength_fadeFrame = result_dos.Remove(0, result_dos.IndexOf("fadeFrame="));
                    temp_resultMusicLength_fadeFrame = temp_resultMusicLength_fadeFrame.Remove(temp_resultMusicLength_fadeFrame.IndexOf("|"));
                    temp_resultMusicLength_fadeFrame = temp_resultMusicLength_fadeFrame.Replace("fadeFrame=", "");
                    if (temp_resultMusicLength_fadeFrame.IndexOf("$") != -1)
                    {
                        result_fadeFrameone = temp_resultMusicLength_fadeFrame.Split(new char[] { '$' });
                        int temp_originalarray = result_dif.Length - CountOf(temp_resultMusicLength_fadeFrame, "$") - 1;
                        if (temp_originalarray > 0)
                        {
                            Array.Resize(ref result_fadeFrameone, result_fadeFrameone.Length + temp_originalarray);
                        }
                    }
                    else if (temp_resultMusicLength_fadeFrame != "")
                    {
                        // A single fadeFrame without '$' is copied to every difficulty before each
                        // copy is split into its two parts.
                        result_fadeFrameone = Enumerable.Repeat(temp_resultMusicLength_fadeFrame, result_dif.Length).ToArray();
                    }
                    else
                    {
                        // An empty fadeFrame sets only slot 0 to undef; the conversion loop then
                        // copies it to the other slots.
                        result_fadeFrameone[0] = "undef";
                    }
                    for (int i = 0; i < result_fadeFrameone.Length; i++)
                    {
                        // "60,360" splits into a fade start of 60 and a second value of 360 that
                        // is added to it; without a comma the second value is 420, and it is never
                        // passed through ConvertTimerToFrame.
                        if (result_fadeFrameone[i] != null && result_fadeFrameone[i].IndexOf(",") != -1)
                        {
                            result_fadeFrametwo[i] = result_fadeFrameone[i].Substring(result_fadeFrameone[i].IndexOf(",") + 1);
                            result_fadeFrameone[i] = result_fadeFrameone[i].Remove(result_fadeFrameone[i].IndexOf(","));
                        }
                        else
                        {
                            result_fadeFrametwo[i] = "420";
                        }
                    }
                    
                    for (int i = 0; i < result_fadeFrameone.Length; i++)
                    {
                        if (temp_resultMusicLength_fadeFrame.IndexOf("$") == -1)
                        {
                            result_fadeFrameone[i] = ConvertTimerToFrame(result_fadeFrameone[0]);
                        }
                        else if (result_fadeFrameone[i] == null || result_fadeFrameone[i] == "")
                        {
                            result_fadeFrameone[i] = "undef";
                        }
                        else
                        {
                            result_fadeFrameone[i] = ConvertTimerToFrame(result_fadeFrameone[i]);
                        }
                    }
                }
                else //undef扱い（デフォルトが演奏可能時間, ただし Wronc!Wronc!Wronc...が見切れないように約3秒マージンを取るものとする）
                {
                    for (int i = 0; i < result_fadeFrameone.Length; i++)
                    {
                        // With no fadeFrame at all both parts are undef, so the length comes from
                        // endFrame.
                        result_fadeFrameone[i] = "undef";
                        result_fadeFrametwo[i] = "undef";
                    }
                }
                for (int i = 0; i < result_totalFrame.Length; i++)
                {
                    Console.WriteLine("start:" + result_startFrame[i]);
                    Console.WriteLine("fade1:" + result_fadeFrameone[i]);
                    Console.WriteLine("fade2:" + result_fadeFrametwo[i]);
                    Console.WriteLine("end:" + result_endFrame[i]);
                }
                for (int i = 0; i < result_totalFrame.Length; i++)
                {
                    // With neither end nor fade known, end is set to start + 99999, so the length is
                    // 99999, which elsewhere marks a length to be learned from the first finished play.
                    if (result_fadeFrameone[i] == "undef" && result_endFrame[i] == "undef")
                    {
                        result_endFrame[i] = (99999 + Convert.ToInt32(result_startFrame[i])).ToString();
                    }

                    if (result_endFrame[i] == "unset" | result_endFrame[i] == "undef")
                    {
                        result_totalFrame[i] = (Convert.ToInt32(result_fadeFrameone[i]) + Convert.ToInt32(result_fadeFrametwo[i]) - Convert.ToInt32(result_startFrame[i])).ToString();
                    }
                    else
                    {
                        result_totalFrame[i] = (Convert.ToInt32(result_endFrame[i]) - Convert.ToInt32(result_startFrame[i])).ToString();
                    }
                    // The second test decides the stored length: a known fade gives fade start +
                    // second value - start, otherwise end - start. Start 120 with fadeFrame
                    // "3000,360" gives 3240; with no fade and end 4000 it gives 3880.
                    if (result_fadeFrameone[i] == "unset" | result_fadeFrameone[i] == "undef")
                    {
                        result_totalFrame[i] = (Convert.ToInt32(result_endFrame[i]) - Convert.ToInt32(result_startFrame[i])).ToString();
                    }
                    else
                    {
                        result_totalFrame[i] = (Convert.ToInt32(result_fadeFrameone[i]) + Convert.ToInt32(result_fadeFrametwo[i]) - Convert.ToInt32(result_startFrame[i])).ToString();
                    }
                    Console.WriteLine("totalFrame[" + i + "]:" + result_totalFrame[i]);
                }

                // A frzStartjdgUse entry in the chart text decides the setting outright, true or
                // false, over what the setting script said.
                if (Regex.IsMatch(result_dos, @"frzStartjdgUse.{1,}?\|"))
                {
                    Match m_dos_frzStartjdgUse_result = Regex.Match(result_dos, @"frzStartjdgUse.{1,}?\|");
                    Console.WriteLine("result_frzStartjdg_site:" + m_dos_frzStartjdgUse_result.Value);

                    //もしtemp_frzStartjdg_site_trueだったとしても、danoni_setting.jsが値をfalseに書き換えている可能性がある
                    //temp_frzStartjdg_site_true = false で始めて dos にfalseだったら false。dos がtrueだったら temp_trg_frzStartjdg
                    if (m_dos_frzStartjdgUse_result.Value.IndexOf("true") != -1){
                        temp_trg_frzStartjdg = true;
                    }
                    else{
                        temp_trg_frzStartjdg = false;
                    }
                }

                Console.WriteLine("ノーツ数の取得を試みます。");
                for (int g = 0; g < result_notes_nor.Length; g++)
                {
                    int temp_notes_nor = 0;
                    int temp_notes_frz = 0;

                    // Chart keys carry the difficulty number as a suffix except the first, which
                    // has none: left_data for the first, left2_data for the second, and so on.
                    string temp_int = (g + 1).ToString();
                    if (temp_int == "1")
                    {
                        temp_int = null;
                    }
                    // Matches normal-note keys for every listed lane name; the value class allows
                    // digits, commas and '|', so each match ends at the last '|' before the next
                    // key name.
                    string temp_regex_notes_nor = @"(left|leftdia|sleft|sleftdia|tleft|aleft|bleft|cleft|dleft|down|sdown|tdown|adown|bdown|cdown|ddown|up|sup|tup|aup|bup|cup|dup|right|rightdia|sright|srightdia|tright|aright|bright|cright|dright|space|sspace|aspace|gor|siyo|oni|iyo)" + temp_int + @"_data=[0-9|,]{0,}\|";
                    string temp_regex_notes_frz = @"(frzLeft|frzLdia|sfrzLeft|sfrzLdia|tfrzLeft|afrzLeft|bfrzLeft|cfrzLeft|dfrzLeft|frzDown|sfrzDown|tfrzDown|afrzDown|bfrzDown|cfrzDown|dfrzDown|frzUp|sfrzUp|tfrzUp|afrzUp|bfrzUp|cfrzUp|dfrzUp|frzRight|frzRdia|sfrzRight|sfrzRdia|tfrzRight|afrzRight|bfrzRight|cfrzRight|dfrzRight|frzSpace|sfrzSpace|afrzSpace|frzGor|sfrzIyo|foni|frzIyo)" + temp_int + @"_data=[0-9|,]{0,}\|";
                    foreach (Match m in Regex.Matches(result_dos, temp_regex_notes_nor)){
                        int m_index = m.Index;
                        string m_value = m.Value;
                        // A lane's note count is its commas + 1. For example,
                        // "left_data=100,200,300|" counts 3. An empty lane ("up_data=|") adds nothing.
                        int CountOfReturnValue = CountOf(m_value, ",");
                        if (Regex.IsMatch(m_value, "_data=[0-9]")){
                            temp_notes_nor = temp_notes_nor + CountOfReturnValue + 1;
                            Console.WriteLine(m_index.ToString() + ",normal notes:" + temp_notes_nor.ToString() + ", " + m_value);
                        }
                    }
                    foreach (Match m2 in Regex.Matches(result_dos, temp_regex_notes_frz))
                    {
                        int m2_index = m2.Index;
                        string m2_value = m2.Value;
                        int CountOfReturnValue2 = CountOf(m2_value, ",");
                        // Freeze values are start,end pairs, so commas + 1 halved gives the arrow
                        // count: "100,200,300,400" gives 2, and a value with no comma adds
                        // nothing.
                        if (CountOfReturnValue2 >= 1)
                        {
                            temp_notes_frz = temp_notes_frz + (CountOfReturnValue2 + 1) / 2;
                            Console.WriteLine(m2_index.ToString() + ",freeze notes:" + temp_notes_frz.ToString() + ", " + m2_value);
                        }
                    }

                    // Stored as "normal+freeze", the form the play screen splits on '+'.
                    result_notes_nor[g] = temp_notes_nor.ToString() + "+" + temp_notes_frz.ToString();
                    Console.WriteLine((g + 1).ToString() + ", notes_normal:" + temp_notes_nor.ToString() + ", notes_freeze:" + temp_notes_frz.ToString());
                    // Every difficulty gets the same freeze-start setting.
                    result_frzStartjdg[g] = temp_trg_frzStartjdg;
                    Console.WriteLine((g + 1).ToString() + ", frzStartjdg:" + result_frzStartjdg[g].ToString());
                }

                g_opened_url = result_url;
                g_opened_musictitle = result_musictitle;

                // The export arrays are set only after every step above succeeded, and
                // addDatatoXML reads them next.
                g_data_dif_forexport = result_dif;
                g_data_totalframe_forexport = result_totalFrame;
                g_data_notes_forexport = result_notes_nor;
                g_data_frzStartjdg_forexport = result_frzStartjdg;
            }
            catch (Exception catch1)
            {
                Console.WriteLine(catch1.Message + "\r\n" + catch1.StackTrace + "\r\n");
                txtLog.AppendText(catch1.Message + "\r\n" + catch1.StackTrace + "\r\n");
                // No chart data: addDatatoXML then registers nothing.
                g_data_dif_forexport = null;
            }
        }
        /// <summary>
        /// xmlファイルに現在のウィンドウ座標を保存する
        /// </summary>
        private void saveBaseXML()
        {
            Console.WriteLine("設定データの保存を試みます。");
            // Writes the window position as "x,y", the size as "WxH" and the label placement into
            // each <general> element, then overwrites setting.xml.
            foreach (XElement el in (g_setting_xml.Element("setting").Elements("general")))
            {
                el.Element("location").SetValue(Location.X.ToString() + "," + Location.Y.ToString());
                el.Element("size").SetValue(Size.Width.ToString() + "x" + Size.Height.ToString());
                // The placement is read through SelectedItem.ToString, so one must be selected
                // when the form closes.
                el.Element("vsScoreLocation").SetValue(cmbSetting_vsScoreLoc.SelectedItem.ToString());
            }
            FileStream fs = new FileStream(@".\setting.xml", FileMode.Create);
            g_setting_xml.Save(fs);
            fs.Close();
            fs.Dispose();
        }
        /// <summary>
        /// xmlファイルから設定を読み込む
        /// </summary>
        private async Task loadBaseXML()
        {
            // Marked async but never awaits, so it runs to completion synchronously.
            try
            {
                Console.WriteLine("settingの読み込みを試みます。");
                //<setting>の子供である<general>の項目
                foreach (XElement el in (g_setting_xml.Element("setting").Elements("general")))
                {
                    // Location is "x,y" and size "WxH", the forms saveBaseXML writes; a parse
                    // error skips the rest and leaves the layout defaults.
                    string[] temp_location = el.Element("location").Value.Split(new char[] { ','});
                    string[] temp_size = el.Element("size").Value.Split(new char[] { 'x' });
                    string temp_vslocation = el.Element("vsScoreLocation").Value;
                    //このままだとウィンドウが表示すらされない場合があるので、一旦もっともありえなさそうなエラー処理として-10000から10000想定外の値の場合は100,100表示にする
                    int temp_location_0 = Convert.ToInt32(temp_location[0]);
                    int temp_location_1 = Convert.ToInt32(temp_location[1]);
                    int temp_size_0 = Convert.ToInt32(temp_size[0]);
                    int temp_size_1 = Convert.ToInt32(temp_size[1]);
                    // Coordinates at or below -10000 fall back to 100, and sizes of 0 or less to
                    // 1280 x 768.
                    if (temp_location_0 <= -10000)
                    {
                        temp_location_0 = 100;
                    }
                    if (temp_location_1 <= -10000)
                    {
                        temp_location_1 = 100;
                    }
                    if (temp_size_0 <= 0)
                    {
                        temp_size_0 = 1280;
                    }
                    if (temp_size_1 <= 0)
                    {
                        temp_size_1 = 768;
                    }
                    Location = new Point(temp_location_0, temp_location_1);
                    Size = new Size(temp_size_0, temp_size_1);
                    // Selecting a listed placement raises SelectedIndexChanged, which lays out the
                    // difference labels.
                    cmbSetting_vsScoreLoc.SelectedItem = temp_vslocation;
                }
            }
            catch (Exception catch1)
            {
                Console.WriteLine(catch1.Message + "\r\n" + catch1.StackTrace);
            }
            return;
        }

        /// <summary>
        /// マイデータXMLの初期作成
        /// </summary>
        private void CreateXML_Mydata()
        {
            // An empty <danoni> root; addDatatoXML appends content elements under it.
            XElement newXml = new XElement("danoni");
            FileStream fs = new FileStream(@".\mydata.xml", FileMode.Create);
            newXml.Save(fs);
            fs.Close();
            fs.Dispose();
        }
        private void CreateXML_Setting()
        {
            // Default settings written as text: the current window position and size, with the
            // difference labels placed at the bottom.
            string text = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n<setting>\r\n<general>\r\n<location>" + Location.X.ToString() + "," + Location.Y.ToString() + "</location>\r\n<size>" + Size.Width.ToString() + "x" + Size.Height.ToString() + "</size>\r\n<vsScoreLocation>bottom</vsScoreLocation>\r\n</general>\r\n</setting>";
            File.WriteAllText(@".\setting.xml", text);
        }

        /// <summary>
        /// 楽曲情報を取得してマイデータXMLに書き込み
        /// </summary>
        async Task addDatatoXML()
        {
            //既にURLが登録されている場合は以下を実行しない
            if (Array.IndexOf(g_xml_my_url, g_opened_url) != -1)
            {
                // An already registered URL returns without parsing the page again; g_xml_my_url
                // must have been filled by listUpTitle_URL.
                return;
            }
            // getDanOniInfo fills the export arrays, or sets the difficulty array to null on
            // failure.
            await getDanOniInfo();
            if (g_data_dif_forexport == null)
            {
                return;
            }
            XElement element = new XElement("content");
            g_my_xml.Add(element);
            // The new id is the current count plus one, keeping every id equal to list position +
            // 1 as the lookups expect.
            XAttribute idattribute = new XAttribute("id", g_xml_my_url.Length + 1);
            element.Add(idattribute);
            XElement element_musicTitle = new XElement("title", g_opened_musictitle);
            XElement element_musicURL = new XElement("url", g_opened_url);
            XElement element_dif_total = new XElement("difficultynum", g_data_dif_forexport.Length);
            element.Add(element_musicTitle);
            element.Add(element_musicURL);
            element.Add(element_dif_total);

            // One section per difficulty with ids from 1, holding name, length, note counts,
            // freeze-start flag and an Unplayed record.
            for (int i = 0; i < g_data_dif_forexport.Length; i++)
            {
                XElement element2 = new XElement("section");
                element.Add(element2);
                XAttribute xa = new XAttribute("id", i + 1);
                element2.Add(xa);
                XElement element_data_dif = new XElement("difficulty", g_data_dif_forexport[i]);
                XElement element_data_totalframe = new XElement("musicLength", g_data_totalframe_forexport[i]);
                XElement element_data_notes = new XElement("notes", g_data_notes_forexport[i]);
                XElement element_data_frzstartjdg = new XElement("frzStartjdgUse", g_data_frzStartjdg_forexport[i]);
                XElement element_data_highscore = new XElement("highScore", "Unplayed");
                XElement element_data_highscore_detail = new XElement("highScoreDetail", "--");
                XElement element_data_highscore_updatedate = new XElement("highScoreUpdateDate", "0000-00-00");
                XElement element_data_highscoreshift = new XElement("highScoreShift", "Unplayed");
                element2.Add(element_data_dif);
                element2.Add(element_data_totalframe);
                element2.Add(element_data_notes);
                element2.Add(element_data_frzstartjdg);
                element2.Add(element_data_highscore);
                element2.Add(element_data_highscore_detail);
                element2.Add(element_data_highscore_updatedate);
                element2.Add(element_data_highscoreshift);
            }
            FileStream fs = new FileStream(@".\mydata.xml", FileMode.Create);
            g_my_xml.Save(fs);
            fs.Close();
            fs.Dispose();
            // Rebuilding the list makes the new URL visible to the lookup right after this call.
            listUpTitle_URL();
        }

        async void button2_Click(object sender, EventArgs e)
        {
            // Stops monitoring and prints the first external script containing left_data= to the
            // console; monitoring stays stopped afterwards.
            timer1.Stop();

            string result_htmlhead = JsonConvert.DeserializeObject<string>(await webView1.ExecuteScriptAsync(@"document.head.outerHTML"));
            Console.WriteLine(result_htmlhead);

            foreach (Match m in Regex.Matches(result_htmlhead, @"src="".{1,}?""")){
                int index = m.Index;
                string value = m.Value.Replace(@"""", "").Replace(@"src=", "");
                Console.WriteLine("index:" + index + ", value:" + value);
                Uri uri = (new Uri(new Uri(webView1.CoreWebView2.Source), value));

                Console.WriteLine(uri.AbsoluteUri);
                if (uri.AbsoluteUri.IndexOf("txt?") != -1 || uri.AbsoluteUri.IndexOf("js?") != -1){
                    try{
                        string gethtml_dosotosinglejs = GetHtml(uri.AbsoluteUri);
                        if (gethtml_dosotosinglejs.IndexOf("left_data=") != -1){
                            Console.WriteLine(gethtml_dosotosinglejs);
                            return;
                        }
                    }catch (Exception){
                    }
                }
            }
        }

        public string GetHtml(string url)
        {
            //***** URIより直接HTMLを取得
            System.Net.WebRequest WebReq = System.Net.WebRequest.Create(url);
            // Blocking request on the calling thread; the body is read as UTF-8 whatever the
            // server declares, and errors propagate to the caller.
            using (var WebRes = WebReq.GetResponse())
            using (var WebResStream = WebRes.GetResponseStream())
            using (var SR = new System.IO.StreamReader(WebResStream, Encoding.UTF8))
            {
                return SR.ReadToEnd();
            }
        }
        //数値確認
        private static string ConvertTimerToFrame(string target)
        {
            if (target == ""){
                return "undef";
            } else if (target.IndexOf(':') == -1 && target.IndexOf('.') == -1) { //文字列が含まれない場合だけ数値だと判定して返す
                // Text with no ':' or '.' is returned unchanged, whether a frame count or a marker
                // such as undef.
                return target; 
            }

            decimal temp_second;
            decimal temp_framecount;
            // Without ':' the value is "ss.ff", read as "0:ss.ff".
            string[] temp_mainarray = (target.IndexOf(':') == -1 ? "0:" + target : target).Split(new char[] { ':' });
            // Time text "m:ss.ff" becomes (m x 60 + ss) x 60 + ff, the part after the dot counting
            // frames: "1:23.45" is 83 seconds, 4980 + 45 = 5025; "12.30" gives 750 and "2:05"
            // gives 7500.
            if (temp_mainarray[1].IndexOf('.') != -1)
            {
                string[] temp_subarray = temp_mainarray[1].Split(new char[] { '.' });
                temp_second = Convert.ToInt32(temp_mainarray[0]) * 60 + Convert.ToInt32(temp_subarray[0]);
                temp_framecount = 60 * temp_second + Convert.ToInt32(temp_subarray[1]); //60fps
            }
            else
            {
                temp_second = Convert.ToInt32(temp_mainarray[0]) * 60 + Convert.ToInt32(temp_mainarray[1]);
                temp_framecount = 60 * temp_second; //60fps
            }

            // A whole decimal prints without '.', so converting the result again returns it
            // unchanged.
            return temp_framecount.ToString();
        }

        //文字列に指定した文字列が含まれている個数を調べる
        private static int CountOf(string target, params string[] strArray)
        {
            int counter = 0;

            foreach (string temp_str in strArray)
            {
                // Counts non-overlapping matches of each key and adds them up, so
                // CountOf("7,Normal,5", ",") is 2.
                int temp_target = target.IndexOf(temp_str, 0);

                // マッチが見つからなくなるまでループする
                while (temp_target != -1)
                {
                    //カウントアップする
                    counter = counter + 1;

                    //取得値を初期化する
                    temp_target = target.IndexOf(temp_str, temp_target + temp_str.Length);
                }
            }

            return counter;
        }
        //文字列に指定した文字列が指定した数含まれた場合、その何文字目かを返す
        private static int IndexOfTimes(string str, string key, int times){
            int index = -1;
            for (int i = 0; i < times; i++){
                // Finds the n-th occurrence and returns -1 when there are fewer; the 2nd comma in
                // "7,Normal,5" is at 8, and callers check the count first, so -1 never reaches
                // Remove.
                if ((index = str.IndexOf(key, index + 1)) < 0)
                {
                    break;
                }
            }
            return index;
        }

        //コンボボックスに登録されているURLに移動する
        void cmbMusicList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Item text is title + " -^v- " + URL, so the part after the separator is the URL to
            // open.
            string[] split_url = cmbMusicList.SelectedItem.ToString().Split(new string[] { " -^v- " }, StringSplitOptions.None);
            txtUrl.Text = split_url[1];
            btnOpenlink.PerformClick();
        }

        //URL欄のマウスクリック/Tabフォーカスにより、自動的にテキストの全選択
        void txtUrl_Enter(object sender, EventArgs e)
        {
            // Deferred with BeginInvoke so the selection runs after the focus change and the click
            // that caused it have been processed.
            BeginInvoke(new EventHandler(TextBoxSelectAll), sender, e);
        }
        void TextBoxSelectAll(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb == null) return;
            // Waits, pumping messages, until the left button is released, so the caret placement
            // from mouse-up cannot undo the selection.
            while ((Control.MouseButtons & MouseButtons.Left) != 0)
            {
                Application.DoEvents();
            }
            tb.SelectAll();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Window position, size and label placement are written on every close.
            saveBaseXML();
        }
        private void btnEditMusicLength_Click(object sender, EventArgs e)
        {
            // The button colour holds the mode, grey for viewing and orange for editing; editing
            // starts only when a length is shown.
            if (btnEditMusicLength.ForeColor == Color.Gray && txtMusicFrames.Text != "--")
            {
                btnEditMusicLength.ForeColor = Color.Orange;
                btnEditMusicLength.Text = "OK";
                txtMusicFrames.ReadOnly = false;
                txtMusicFrames.ForeColor = Color.FromArgb(10, 10, 10);
                txtMusicFrames.BackColor = Color.WhiteSmoke;
            }
            else
            {
                btnEditMusicLength.ForeColor = Color.Gray;
                btnEditMusicLength.Text = "Edit";
                txtMusicFrames.ReadOnly = true;
                txtMusicFrames.ForeColor = Color.WhiteSmoke;
                txtMusicFrames.BackColor = Color.FromArgb(10, 10, 10);
                // Confirming writes the box text to the current chart's section for the difficulty
                // in txtSelectedDifficulty and saves; the play fields pick it up at the next play
                // start.
                int url_index = Array.IndexOf(g_xml_my_url, g_opened_url);

                if (url_index != -1)
                {
                    
                    //<content id="" >の項目を探して、値が一致する物があれば
                    foreach (XElement el in (g_my_xml.Elements("content").Where(el => (string)el.Attribute("id") == (url_index + 1).ToString())))
                    {
                        int temp_difficulty_num = Array.IndexOf(g_xml_my_difficulty, txtSelectedDifficulty.Text);
                        Console.WriteLine("temp_difficulty_num:" + temp_difficulty_num.ToString());
                        foreach (XElement el2 in (el.Elements("section").Where(el2 => (string)el2.Attribute("id") == (temp_difficulty_num + 1).ToString())))
                        {
                            // Stored as typed; play start converts it with Convert.ToInt32.
                            el2.Element("musicLength").Value = txtMusicFrames.Text;
                        }
                    }
                    FileStream fs = new FileStream(@".\mydata.xml", FileMode.Create);
                    g_my_xml.Save(fs);
                    fs.Close();
                    fs.Dispose();
                }
            }
        }

        private void btnEditNotes_Click(object sender, EventArgs e)
        {
            // The same grey/orange toggle as the length editor, for note counts in "normal+freeze"
            // form.
            if (btnEditNotes.ForeColor == Color.Gray && txtNotes.Text != "--")
            {
                btnEditNotes.ForeColor = Color.Orange;
                btnEditNotes.Text = "OK";
                txtNotes.ReadOnly = false;
                txtNotes.ForeColor = Color.FromArgb(10, 10, 10);
                txtNotes.BackColor = Color.WhiteSmoke;
            }
            else
            {
                btnEditNotes.ForeColor = Color.Gray;
                btnEditNotes.Text = "Edit";
                txtNotes.ReadOnly = true;
                txtNotes.ForeColor = Color.WhiteSmoke;
                txtNotes.BackColor = Color.FromArgb(10, 10, 10);
                int url_index = Array.IndexOf(g_xml_my_url, g_opened_url);

                if (url_index != -1)
                {
                    
                    //<content id="" >の項目を探して、値が一致する物があれば
                    foreach (XElement el in (g_my_xml.Elements("content").Where(el => (string)el.Attribute("id") == (url_index + 1).ToString())))
                    {
                        int temp_difficulty_num = Array.IndexOf(g_xml_my_difficulty, txtSelectedDifficulty.Text);
                        Console.WriteLine("temp_difficulty_num:" + temp_difficulty_num.ToString());
                        foreach (XElement el2 in (el.Elements("section").Where(el2 => (string)el2.Attribute("id") == (temp_difficulty_num + 1).ToString())))
                        {
                            // Stored as typed; the play screen splits it on '+' and converts both
                            // halves.
                            el2.Element("notes").Value = txtNotes.Text;
                        }
                    }

                    FileStream fs = new FileStream(@".\mydata.xml", FileMode.Create);
                    g_my_xml.Save(fs);//XMLファイルへの書き込み(中途半端に記載して保存すると、xmlの制御文字等が問題かNotFoundになるから要注意)
                    fs.Close();
                    fs.Dispose();
                }
            }
        }


        private void btnCopyUrl_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(txtCurrentUrl.Text);
            btnCopyUrl.Text = "Copied!";
            // timUrlCopy fires once after 3000 ms, restores the button text and stops itself.
            timUrlCopy.Start();
        }

        private void timUrlCopy_Tick(object sender, EventArgs e)
        {
            btnCopyUrl.Text = "Copy";
            timUrlCopy.Stop();
        }
        private void btnDeleteHighScore_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(
                "自己ベストを消去してもよろしいですか？",
                "確認",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning);

            if (result == DialogResult.Yes)
            {
                // Only the section for the difficulty in txtSelectedDifficulty on the current
                // chart is reset, both in the file and in memory; an unregistered URL changes
                // nothing.
                int url_index = Array.IndexOf(g_xml_my_url, g_opened_url);
                if (url_index != -1)
                {

                    //<content id="" >の項目を探して、値が一致する物があれば
                    foreach (XElement el in (g_my_xml.Elements("content").Where(el => (string)el.Attribute("id") == (url_index + 1).ToString())))
                    {
                        int temp_difficulty_num = Array.IndexOf(g_xml_my_difficulty, txtSelectedDifficulty.Text);
                        Console.WriteLine("temp_difficulty_num:" + temp_difficulty_num.ToString());
                        foreach (XElement el2 in (el.Elements("section").Where(el2 => (string)el2.Attribute("id") == (temp_difficulty_num + 1).ToString())))
                        {
                            el2.Element("highScore").Value = "Unplayed";
                            el2.Element("highScoreDetail").Value = "--";
                            el2.Element("highScoreUpdateDate").Value = "0000-00-00";
                            el2.Element("highScoreShift").Value = "Unplayed";

                            g_selecteddif_highscore = -1;
                            g_selecteddif_highscore_detail = "--";
                            g_selecteddif_highscore_updatedate = "0000-00-00";
                            g_selecteddif_highscoreshift = new int[0, 0];
                            lblHighScore.Text = "-1";
                            MessageBox.Show("記録を削除しました。一度タイトル画面を表示して下さい。");
                        }
                    }
                    FileStream fs = new FileStream(@".\mydata.xml", FileMode.Create);
                    g_my_xml.Save(fs);
                    fs.Close();
                    fs.Dispose();
                }
            }
        }

        void cmbSetting_vsScoreLoc_SelectedIndexChanged(object sender, EventArgs e)
        {
            RecalculateVsLabel();
        }
        /// <summary>
        /// Places the two difference labels and their headers for the chosen setting; it runs on
        /// every selection change and every resize so positions follow the browser area.
        /// </summary>
        void RecalculateVsLabel()
        {
            if (cmbSetting_vsScoreLoc.SelectedIndex == -1){
                return;
            }
            if (cmbSetting_vsScoreLoc.SelectedItem.ToString() == "top")
                {
                    lblVsMybest.Parent = this;
                    lblVsTarget.Parent = this;
                    // top centres the pair on the browser with a 200-pixel gap: with the layout's
                    // 229 + 806 / 2 = 632, the MyBest header ends at 532 and the Target header
                    // starts at 732.
                    lblMMybest.Location = new Point(webView1.Location.X + (webView1.Width / 2) - 100 - lblMMybest.Width, 10);
                    lblMTarget.Location = new Point(webView1.Location.X + (webView1.Width / 2) + 100, 10);
                    lblVsMybest.Location = new Point(lblMMybest.Location.X, lblMMybest.Location.Y + lblMMybest.Height);
                    lblVsTarget.Location = new Point(lblMTarget.Location.X, lblMTarget.Location.Y + lblMTarget.Height);
                    return;
                }
            if (cmbSetting_vsScoreLoc.SelectedItem.ToString() == "right")
            {
                    // right makes each value label a child of its bar image at (1, 250), halfway
                    // down the 500-pixel bar, and moves the headers far off-screen.
                    lblVsMybest.Parent = picBar_mybest;
                    lblVsTarget.Parent = picBar_target;
                    lblMMybest.Location = new Point(-10000, -10000);
                    lblMTarget.Location = new Point(-10000, -10000);
                    lblVsMybest.Location = new Point(1, 250);
                    lblVsTarget.Location = new Point(1, 250);
                    return;
            }
            if (cmbSetting_vsScoreLoc.SelectedItem.ToString() == "bottom")
            {
                // bottom puts the values just below the browser and the headers under them, both
                // parented to the form again.
                lblVsMybest.Parent = this;
                lblVsTarget.Parent = this;
                lblMMybest.Location = new Point(webView1.Location.X + (webView1.Width / 2) - 100 - lblMMybest.Width, webView1.Location.Y + webView1.Height + lblVsMybest.Height + 5);
                lblMTarget.Location = new Point(webView1.Location.X + (webView1.Width / 2) + 100, webView1.Location.Y + webView1.Height + lblVsTarget.Height + 5);
                lblVsMybest.Location = new Point(lblMMybest.Location.X, webView1.Location.Y + webView1.Height + 5);
                lblVsTarget.Location = new Point(lblMTarget.Location.X, webView1.Location.Y + webView1.Height + 5);
                return;
            }
            if (cmbSetting_vsScoreLoc.SelectedItem.ToString() == "invisible")
            {
                    // invisible only moves everything off-screen and leaves the parents as they
                    // were.
                    lblMMybest.Location = new Point(-10000, -10000);
                    lblMTarget.Location = new Point(-10000, -10000);
                    lblVsMybest.Location = new Point(-10000, -10000);
                    lblVsTarget.Location = new Point(-10000, -10000);
               }
        }

        void btnCloseSetting_Click(object sender, EventArgs e)
        {
            grpSetting.Visible = false;
        }
        void button4_Click(object sender, EventArgs e)
        {
            grpSetting.Visible = true;
            grpSetting.BringToFront();
            // Overlays the settings group exactly on the browser area; resizing keeps its size in
            // step while it is visible.
            grpSetting.Location = webView1.Location;
            grpSetting.Size = webView1.Size;
        }

        void Form1_SizeChanged(object sender, EventArgs e)
        {
            RecalculateVsLabel();
            if (grpSetting.Visible){
                grpSetting.Size = webView1.Size;
            }
            // Keeps the graph group 7 pixels right of the browser, and both side groups
            // bottom-aligned 7 pixels above the browser's bottom edge.
            grpGraph.Location = new Point(webView1.Location.X + webView1.Width + 7, webView1.Location.Y + (webView1.Height - grpGraph.Height) - 7);
            grpWebView.Location = new Point(grpWebView.Location.X, webView1.Location.Y + (webView1.Height - grpWebView.Height) - 7);
        }
        //URL入力ボックスでエンターキーを押した時、開くボタンと同様に。
        void txtUrl_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter opens the typed URL, the same as the open button.
            if (e.KeyCode == Keys.Return)
            {
                btnOpenlink.PerformClick();
            }
        }
    }
}
