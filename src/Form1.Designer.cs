namespace ダンおにスコア視覚化
{
    partial class Form1
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.webView1 = new Microsoft.Web.WebView2.WinForms.WebView2();
            this.btnOpenlink = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblResult = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblNowrate = new System.Windows.Forms.Label();
            this.lblCurrentScore = new System.Windows.Forms.Label();
            this.picBar = new System.Windows.Forms.PictureBox();
            this.lblFrame = new System.Windows.Forms.Label();
            this.lblVsTarget = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.picBar_target = new System.Windows.Forms.PictureBox();
            this.txtLog = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.grpGraph = new System.Windows.Forms.GroupBox();
            this.lblMaxScore = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblHighScoreTarget = new System.Windows.Forms.Label();
            this.picBar_mybest = new System.Windows.Forms.PictureBox();
            this.lblVsMybest = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtUrl = new System.Windows.Forms.TextBox();
            this.grpWebView = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnDeleteHighScore = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.btnEditMusicLength = new System.Windows.Forms.Button();
            this.lblmusicTitle = new System.Windows.Forms.Label();
            this.txtMusicFrames = new System.Windows.Forms.TextBox();
            this.btnEditNotes = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.txtNotes = new System.Windows.Forms.TextBox();
            this.btnCopyUrl = new System.Windows.Forms.Button();
            this.lblHighScore = new System.Windows.Forms.Label();
            this.txtCurrentUrl = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtSelectedDifficulty = new System.Windows.Forms.TextBox();
            this.btnWebForward = new System.Windows.Forms.Button();
            this.cmbMusicList = new System.Windows.Forms.ComboBox();
            this.btnWebBack = new System.Windows.Forms.Button();
            this.btnNavigateNanido = new System.Windows.Forms.Button();
            this.btnNavigateGoogle = new System.Windows.Forms.Button();
            this.btnNavigatePortal = new System.Windows.Forms.Button();
            this.lblMMybest = new System.Windows.Forms.Label();
            this.lblMTarget = new System.Windows.Forms.Label();
            this.grpSetting = new System.Windows.Forms.GroupBox();
            this.btnCloseSetting = new System.Windows.Forms.Button();
            this.cmbSetting_vsScoreLoc = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button4 = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.timUrlCopy = new System.Windows.Forms.Timer(this.components);
            this.chkGroupboxVisible = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.webView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBar_target)).BeginInit();
            this.grpGraph.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBar_mybest)).BeginInit();
            this.grpWebView.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grpSetting.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // webView1
            // 
            this.webView1.AllowExternalDrop = true;
            this.webView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.webView1.BackColor = System.Drawing.SystemColors.ControlLight;
            this.webView1.CreationProperties = null;
            this.webView1.DefaultBackgroundColor = System.Drawing.Color.White;
            this.webView1.Location = new System.Drawing.Point(229, 62);
            this.webView1.Margin = new System.Windows.Forms.Padding(4);
            this.webView1.Name = "webView1";
            this.webView1.Size = new System.Drawing.Size(806, 613);
            this.webView1.TabIndex = 0;
            this.webView1.ZoomFactor = 1D;
            // 
            // btnOpenlink
            // 
            this.btnOpenlink.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenlink.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.btnOpenlink.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnOpenlink.Location = new System.Drawing.Point(159, 23);
            this.btnOpenlink.Margin = new System.Windows.Forms.Padding(4);
            this.btnOpenlink.Name = "btnOpenlink";
            this.btnOpenlink.Size = new System.Drawing.Size(34, 29);
            this.btnOpenlink.TabIndex = 1;
            this.btnOpenlink.Text = "開";
            this.btnOpenlink.UseVisualStyleBackColor = true;
            this.btnOpenlink.Click += new System.EventHandler(this.btnOpenlink_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearch.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.btnSearch.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnSearch.Location = new System.Drawing.Point(13, 13);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(209, 29);
            this.btnSearch.TabIndex = 2;
            this.btnSearch.Text = "監視開始";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // lblResult
            // 
            this.lblResult.AutoSize = true;
            this.lblResult.Font = new System.Drawing.Font("Electrolize", 12F);
            this.lblResult.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblResult.Location = new System.Drawing.Point(32, 33);
            this.lblResult.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(21, 133);
            this.lblResult.TabIndex = 3;
            this.lblResult.Text = "0\r\n0\r\n0\r\n0\r\n0\r\n0\r\n0";
            // 
            // timer1
            // 
            this.timer1.Interval = 10;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblNowrate
            // 
            this.lblNowrate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNowrate.AutoSize = true;
            this.lblNowrate.Font = new System.Drawing.Font("Electrolize", 21F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblNowrate.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblNowrate.Location = new System.Drawing.Point(7, 13);
            this.lblNowrate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNowrate.Name = "lblNowrate";
            this.lblNowrate.Size = new System.Drawing.Size(108, 25);
            this.lblNowrate.TabIndex = 5;
            this.lblNowrate.Text = "100.00%";
            // 
            // lblCurrentScore
            // 
            this.lblCurrentScore.AutoSize = true;
            this.lblCurrentScore.Font = new System.Drawing.Font("Electrolize", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblCurrentScore.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblCurrentScore.Location = new System.Drawing.Point(60, 43);
            this.lblCurrentScore.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCurrentScore.Name = "lblCurrentScore";
            this.lblCurrentScore.Size = new System.Drawing.Size(43, 15);
            this.lblCurrentScore.TabIndex = 6;
            this.lblCurrentScore.Text = "0000";
            // 
            // picBar
            // 
            this.picBar.BackColor = System.Drawing.Color.Black;
            this.picBar.Location = new System.Drawing.Point(61, 65);
            this.picBar.Name = "picBar";
            this.picBar.Size = new System.Drawing.Size(45, 500);
            this.picBar.TabIndex = 7;
            this.picBar.TabStop = false;
            // 
            // lblFrame
            // 
            this.lblFrame.AutoSize = true;
            this.lblFrame.Font = new System.Drawing.Font("Electrolize", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblFrame.ForeColor = System.Drawing.Color.Silver;
            this.lblFrame.Location = new System.Drawing.Point(128, 14);
            this.lblFrame.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFrame.Name = "lblFrame";
            this.lblFrame.Size = new System.Drawing.Size(21, 19);
            this.lblFrame.TabIndex = 8;
            this.lblFrame.Text = "0";
            // 
            // lblVsTarget
            // 
            this.lblVsTarget.AutoSize = true;
            this.lblVsTarget.Font = new System.Drawing.Font("Electrolize", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblVsTarget.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblVsTarget.Location = new System.Drawing.Point(698, 28);
            this.lblVsTarget.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVsTarget.Name = "lblVsTarget";
            this.lblVsTarget.Size = new System.Drawing.Size(32, 29);
            this.lblVsTarget.TabIndex = 10;
            this.lblVsTarget.Text = "0";
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.BackColor = System.Drawing.Color.Black;
            this.numericUpDown1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.numericUpDown1.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.numericUpDown1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.numericUpDown1.Location = new System.Drawing.Point(111, 582);
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(45, 23);
            this.numericUpDown1.TabIndex = 11;
            this.numericUpDown1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDown1.Value = new decimal(new int[] {
            90,
            0,
            0,
            0});
            // 
            // picBar_target
            // 
            this.picBar_target.BackColor = System.Drawing.Color.Black;
            this.picBar_target.Location = new System.Drawing.Point(111, 65);
            this.picBar_target.Name = "picBar_target";
            this.picBar_target.Size = new System.Drawing.Size(45, 500);
            this.picBar_target.TabIndex = 12;
            this.picBar_target.TabStop = false;
            // 
            // txtLog
            // 
            this.txtLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txtLog.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.txtLog.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.txtLog.Location = new System.Drawing.Point(17, 185);
            this.txtLog.Multiline = true;
            this.txtLog.Name = "txtLog";
            this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLog.Size = new System.Drawing.Size(595, 214);
            this.txtLog.TabIndex = 13;
            // 
            // button2
            // 
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.button2.Location = new System.Drawing.Point(175, 56);
            this.button2.Margin = new System.Windows.Forms.Padding(4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(67, 29);
            this.button2.TabIndex = 14;
            this.button2.Text = "コード確認";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // grpGraph
            // 
            this.grpGraph.Controls.Add(this.lblMaxScore);
            this.grpGraph.Controls.Add(this.label11);
            this.grpGraph.Controls.Add(this.label10);
            this.grpGraph.Controls.Add(this.label9);
            this.grpGraph.Controls.Add(this.lblHighScoreTarget);
            this.grpGraph.Controls.Add(this.picBar_mybest);
            this.grpGraph.Controls.Add(this.picBar_target);
            this.grpGraph.Controls.Add(this.lblCurrentScore);
            this.grpGraph.Controls.Add(this.lblFrame);
            this.grpGraph.Controls.Add(this.lblNowrate);
            this.grpGraph.Controls.Add(this.picBar);
            this.grpGraph.Controls.Add(this.numericUpDown1);
            this.grpGraph.Location = new System.Drawing.Point(1042, 55);
            this.grpGraph.Name = "grpGraph";
            this.grpGraph.Size = new System.Drawing.Size(210, 620);
            this.grpGraph.TabIndex = 15;
            this.grpGraph.TabStop = false;
            // 
            // lblMaxScore
            // 
            this.lblMaxScore.AutoSize = true;
            this.lblMaxScore.Font = new System.Drawing.Font("Electrolize", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMaxScore.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblMaxScore.Location = new System.Drawing.Point(154, 43);
            this.lblMaxScore.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMaxScore.Name = "lblMaxScore";
            this.lblMaxScore.Size = new System.Drawing.Size(43, 15);
            this.lblMaxScore.TabIndex = 31;
            this.lblMaxScore.Text = "0000";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Electrolize", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label11.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label11.Location = new System.Drawing.Point(108, 565);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(55, 14);
            this.label11.TabIndex = 30;
            this.label11.Text = "TARGET";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Electrolize", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label10.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label10.Location = new System.Drawing.Point(6, 565);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(56, 14);
            this.label10.TabIndex = 29;
            this.label10.Text = "MYBEST";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Electrolize", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.label9.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label9.Location = new System.Drawing.Point(65, 565);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(39, 14);
            this.label9.TabIndex = 28;
            this.label9.Text = "CURT";
            // 
            // lblHighScoreTarget
            // 
            this.lblHighScoreTarget.AutoSize = true;
            this.lblHighScoreTarget.Font = new System.Drawing.Font("Electrolize", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblHighScoreTarget.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblHighScoreTarget.Location = new System.Drawing.Point(8, 43);
            this.lblHighScoreTarget.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHighScoreTarget.Name = "lblHighScoreTarget";
            this.lblHighScoreTarget.Size = new System.Drawing.Size(43, 15);
            this.lblHighScoreTarget.TabIndex = 28;
            this.lblHighScoreTarget.Text = "0000";
            // 
            // picBar_mybest
            // 
            this.picBar_mybest.BackColor = System.Drawing.Color.Black;
            this.picBar_mybest.Location = new System.Drawing.Point(11, 65);
            this.picBar_mybest.Name = "picBar_mybest";
            this.picBar_mybest.Size = new System.Drawing.Size(45, 500);
            this.picBar_mybest.TabIndex = 27;
            this.picBar_mybest.TabStop = false;
            // 
            // lblVsMybest
            // 
            this.lblVsMybest.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVsMybest.AutoSize = true;
            this.lblVsMybest.Font = new System.Drawing.Font("Electrolize", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblVsMybest.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblVsMybest.Location = new System.Drawing.Point(509, 28);
            this.lblVsMybest.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVsMybest.Name = "lblVsMybest";
            this.lblVsMybest.Size = new System.Drawing.Size(32, 29);
            this.lblVsMybest.TabIndex = 29;
            this.lblVsMybest.Text = "0";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblTitle.Location = new System.Drawing.Point(74, 51);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(17, 15);
            this.lblTitle.TabIndex = 23;
            this.lblTitle.Text = "--";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label6.Location = new System.Drawing.Point(71, 36);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(43, 15);
            this.label6.TabIndex = 22;
            this.label6.Text = "画面：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label4.Location = new System.Drawing.Point(4, 133);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 15);
            this.label4.TabIndex = 19;
            this.label4.Text = "ノーツ数：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label3.Location = new System.Drawing.Point(4, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 15);
            this.label3.TabIndex = 18;
            this.label3.Text = "曲の長さ：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label2.Location = new System.Drawing.Point(4, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 15);
            this.label2.TabIndex = 16;
            this.label2.Text = "難易度：";
            // 
            // txtUrl
            // 
            this.txtUrl.BackColor = System.Drawing.Color.Black;
            this.txtUrl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUrl.Font = new System.Drawing.Font("Meiryo UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtUrl.ForeColor = System.Drawing.Color.GhostWhite;
            this.txtUrl.Location = new System.Drawing.Point(6, 65);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(187, 25);
            this.txtUrl.TabIndex = 26;
            this.txtUrl.Enter += new System.EventHandler(this.txtUrl_Enter);
            this.txtUrl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUrl_KeyDown);
            // 
            // grpWebView
            // 
            this.grpWebView.Controls.Add(this.panel1);
            this.grpWebView.Controls.Add(this.btnWebForward);
            this.grpWebView.Controls.Add(this.cmbMusicList);
            this.grpWebView.Controls.Add(this.btnWebBack);
            this.grpWebView.Controls.Add(this.btnNavigateNanido);
            this.grpWebView.Controls.Add(this.btnNavigateGoogle);
            this.grpWebView.Controls.Add(this.btnNavigatePortal);
            this.grpWebView.Controls.Add(this.txtUrl);
            this.grpWebView.Controls.Add(this.btnOpenlink);
            this.grpWebView.Location = new System.Drawing.Point(12, 55);
            this.grpWebView.Name = "grpWebView";
            this.grpWebView.Size = new System.Drawing.Size(210, 620);
            this.grpWebView.TabIndex = 16;
            this.grpWebView.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.panel1.Controls.Add(this.txtSelectedDifficulty);
            this.panel1.Controls.Add(this.btnDeleteHighScore);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.btnEditMusicLength);
            this.panel1.Controls.Add(this.lblmusicTitle);
            this.panel1.Controls.Add(this.txtMusicFrames);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.btnEditNotes);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.txtNotes);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.btnCopyUrl);
            this.panel1.Controls.Add(this.lblHighScore);
            this.panel1.Controls.Add(this.txtCurrentUrl);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label19);
            this.panel1.Location = new System.Drawing.Point(4, 248);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(200, 366);
            this.panel1.TabIndex = 47;
            // 
            // btnDeleteHighScore
            // 
            this.btnDeleteHighScore.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            this.btnDeleteHighScore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteHighScore.Font = new System.Drawing.Font("Meiryo UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnDeleteHighScore.ForeColor = System.Drawing.Color.Gray;
            this.btnDeleteHighScore.Location = new System.Drawing.Point(118, 175);
            this.btnDeleteHighScore.Margin = new System.Windows.Forms.Padding(4);
            this.btnDeleteHighScore.Name = "btnDeleteHighScore";
            this.btnDeleteHighScore.Size = new System.Drawing.Size(67, 27);
            this.btnDeleteHighScore.TabIndex = 46;
            this.btnDeleteHighScore.Text = "Delete";
            this.btnDeleteHighScore.UseVisualStyleBackColor = false;
            this.btnDeleteHighScore.Click += new System.EventHandler(this.btnDeleteHighScore_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label7.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label7.Location = new System.Drawing.Point(4, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(43, 15);
            this.label7.TabIndex = 29;
            this.label7.Text = "曲名：";
            // 
            // btnEditMusicLength
            // 
            this.btnEditMusicLength.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditMusicLength.Font = new System.Drawing.Font("Meiryo UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnEditMusicLength.ForeColor = System.Drawing.Color.Gray;
            this.btnEditMusicLength.Location = new System.Drawing.Point(118, 90);
            this.btnEditMusicLength.Margin = new System.Windows.Forms.Padding(4);
            this.btnEditMusicLength.Name = "btnEditMusicLength";
            this.btnEditMusicLength.Size = new System.Drawing.Size(67, 27);
            this.btnEditMusicLength.TabIndex = 45;
            this.btnEditMusicLength.Text = "Edit";
            this.btnEditMusicLength.UseVisualStyleBackColor = true;
            this.btnEditMusicLength.Click += new System.EventHandler(this.btnEditMusicLength_Click);
            // 
            // lblmusicTitle
            // 
            this.lblmusicTitle.AutoSize = true;
            this.lblmusicTitle.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblmusicTitle.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblmusicTitle.Location = new System.Drawing.Point(4, 24);
            this.lblmusicTitle.Name = "lblmusicTitle";
            this.lblmusicTitle.Size = new System.Drawing.Size(17, 15);
            this.lblmusicTitle.TabIndex = 30;
            this.lblmusicTitle.Text = "--";
            // 
            // txtMusicFrames
            // 
            this.txtMusicFrames.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            this.txtMusicFrames.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMusicFrames.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtMusicFrames.ForeColor = System.Drawing.Color.GhostWhite;
            this.txtMusicFrames.Location = new System.Drawing.Point(7, 108);
            this.txtMusicFrames.Name = "txtMusicFrames";
            this.txtMusicFrames.ReadOnly = true;
            this.txtMusicFrames.Size = new System.Drawing.Size(94, 16);
            this.txtMusicFrames.TabIndex = 44;
            this.txtMusicFrames.Text = "--";
            // 
            // btnEditNotes
            // 
            this.btnEditNotes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEditNotes.Font = new System.Drawing.Font("Meiryo UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnEditNotes.ForeColor = System.Drawing.Color.Gray;
            this.btnEditNotes.Location = new System.Drawing.Point(118, 133);
            this.btnEditNotes.Margin = new System.Windows.Forms.Padding(4);
            this.btnEditNotes.Name = "btnEditNotes";
            this.btnEditNotes.Size = new System.Drawing.Size(67, 27);
            this.btnEditNotes.TabIndex = 43;
            this.btnEditNotes.Text = "Edit";
            this.btnEditNotes.UseVisualStyleBackColor = true;
            this.btnEditNotes.Click += new System.EventHandler(this.btnEditNotes_Click);
            // 
            // txtNotes
            // 
            this.txtNotes.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            this.txtNotes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNotes.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtNotes.ForeColor = System.Drawing.Color.GhostWhite;
            this.txtNotes.Location = new System.Drawing.Point(7, 151);
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.ReadOnly = true;
            this.txtNotes.Size = new System.Drawing.Size(94, 16);
            this.txtNotes.TabIndex = 41;
            this.txtNotes.Text = "--";
            // 
            // btnCopyUrl
            // 
            this.btnCopyUrl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCopyUrl.Font = new System.Drawing.Font("Meiryo UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCopyUrl.ForeColor = System.Drawing.Color.Gray;
            this.btnCopyUrl.Location = new System.Drawing.Point(118, 264);
            this.btnCopyUrl.Margin = new System.Windows.Forms.Padding(4);
            this.btnCopyUrl.Name = "btnCopyUrl";
            this.btnCopyUrl.Size = new System.Drawing.Size(67, 27);
            this.btnCopyUrl.TabIndex = 38;
            this.btnCopyUrl.Text = "Copy";
            this.btnCopyUrl.UseVisualStyleBackColor = true;
            this.btnCopyUrl.Click += new System.EventHandler(this.btnCopyUrl_Click);
            // 
            // lblHighScore
            // 
            this.lblHighScore.AutoSize = true;
            this.lblHighScore.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.lblHighScore.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblHighScore.Location = new System.Drawing.Point(4, 199);
            this.lblHighScore.Name = "lblHighScore";
            this.lblHighScore.Size = new System.Drawing.Size(17, 15);
            this.lblHighScore.TabIndex = 32;
            this.lblHighScore.Text = "--";
            // 
            // txtCurrentUrl
            // 
            this.txtCurrentUrl.BackColor = System.Drawing.Color.Black;
            this.txtCurrentUrl.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCurrentUrl.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCurrentUrl.ForeColor = System.Drawing.Color.GhostWhite;
            this.txtCurrentUrl.Location = new System.Drawing.Point(4, 296);
            this.txtCurrentUrl.Multiline = true;
            this.txtCurrentUrl.Name = "txtCurrentUrl";
            this.txtCurrentUrl.ReadOnly = true;
            this.txtCurrentUrl.Size = new System.Drawing.Size(181, 62);
            this.txtCurrentUrl.TabIndex = 37;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label8.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label8.Location = new System.Drawing.Point(4, 175);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(53, 15);
            this.label8.TabIndex = 31;
            this.label8.Text = "自己べ：";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label19.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label19.Location = new System.Drawing.Point(1, 268);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(43, 15);
            this.label19.TabIndex = 33;
            this.label19.Text = "URL：";
            // 
            // txtSelectedDifficulty
            // 
            this.txtSelectedDifficulty.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(20)))), ((int)(((byte)(20)))), ((int)(((byte)(20)))));
            this.txtSelectedDifficulty.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSelectedDifficulty.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtSelectedDifficulty.ForeColor = System.Drawing.Color.GhostWhite;
            this.txtSelectedDifficulty.Location = new System.Drawing.Point(7, 66);
            this.txtSelectedDifficulty.Name = "txtSelectedDifficulty";
            this.txtSelectedDifficulty.ReadOnly = true;
            this.txtSelectedDifficulty.Size = new System.Drawing.Size(178, 16);
            this.txtSelectedDifficulty.TabIndex = 48;
            this.txtSelectedDifficulty.Text = "--";
            // 
            // btnWebForward
            // 
            this.btnWebForward.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWebForward.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.btnWebForward.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnWebForward.Location = new System.Drawing.Point(79, 23);
            this.btnWebForward.Margin = new System.Windows.Forms.Padding(4);
            this.btnWebForward.Name = "btnWebForward";
            this.btnWebForward.Size = new System.Drawing.Size(58, 29);
            this.btnWebForward.TabIndex = 38;
            this.btnWebForward.Text = "→";
            this.btnWebForward.UseVisualStyleBackColor = true;
            this.btnWebForward.Click += new System.EventHandler(this.btnWebForward_Click);
            // 
            // cmbMusicList
            // 
            this.cmbMusicList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            this.cmbMusicList.DropDownHeight = 200;
            this.cmbMusicList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMusicList.DropDownWidth = 900;
            this.cmbMusicList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbMusicList.Font = new System.Drawing.Font("Meiryo UI", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbMusicList.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.cmbMusicList.FormattingEnabled = true;
            this.cmbMusicList.IntegralHeight = false;
            this.cmbMusicList.ItemHeight = 20;
            this.cmbMusicList.Location = new System.Drawing.Point(6, 105);
            this.cmbMusicList.MaxDropDownItems = 10;
            this.cmbMusicList.Name = "cmbMusicList";
            this.cmbMusicList.Size = new System.Drawing.Size(187, 28);
            this.cmbMusicList.TabIndex = 36;
            this.cmbMusicList.SelectedIndexChanged += new System.EventHandler(this.cmbMusicList_SelectedIndexChanged);
            // 
            // btnWebBack
            // 
            this.btnWebBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnWebBack.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.btnWebBack.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnWebBack.Location = new System.Drawing.Point(6, 23);
            this.btnWebBack.Margin = new System.Windows.Forms.Padding(4);
            this.btnWebBack.Name = "btnWebBack";
            this.btnWebBack.Size = new System.Drawing.Size(58, 29);
            this.btnWebBack.TabIndex = 37;
            this.btnWebBack.Text = "←";
            this.btnWebBack.UseVisualStyleBackColor = true;
            this.btnWebBack.Click += new System.EventHandler(this.btnWebBack_Click);
            // 
            // btnNavigateNanido
            // 
            this.btnNavigateNanido.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNavigateNanido.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.btnNavigateNanido.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnNavigateNanido.Location = new System.Drawing.Point(85, 150);
            this.btnNavigateNanido.Margin = new System.Windows.Forms.Padding(4);
            this.btnNavigateNanido.Name = "btnNavigateNanido";
            this.btnNavigateNanido.Size = new System.Drawing.Size(66, 29);
            this.btnNavigateNanido.TabIndex = 34;
            this.btnNavigateNanido.Text = "難易度表";
            this.btnNavigateNanido.UseVisualStyleBackColor = true;
            this.btnNavigateNanido.Click += new System.EventHandler(this.btnNavigateNanido_Click);
            // 
            // btnNavigateGoogle
            // 
            this.btnNavigateGoogle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNavigateGoogle.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.btnNavigateGoogle.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnNavigateGoogle.Location = new System.Drawing.Point(6, 196);
            this.btnNavigateGoogle.Margin = new System.Windows.Forms.Padding(4);
            this.btnNavigateGoogle.Name = "btnNavigateGoogle";
            this.btnNavigateGoogle.Size = new System.Drawing.Size(71, 29);
            this.btnNavigateGoogle.TabIndex = 33;
            this.btnNavigateGoogle.Text = "Google";
            this.btnNavigateGoogle.UseVisualStyleBackColor = true;
            this.btnNavigateGoogle.Click += new System.EventHandler(this.btnNavigateGoogle_Click);
            // 
            // btnNavigatePortal
            // 
            this.btnNavigatePortal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNavigatePortal.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.btnNavigatePortal.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnNavigatePortal.Location = new System.Drawing.Point(6, 150);
            this.btnNavigatePortal.Margin = new System.Windows.Forms.Padding(4);
            this.btnNavigatePortal.Name = "btnNavigatePortal";
            this.btnNavigatePortal.Size = new System.Drawing.Size(71, 29);
            this.btnNavigatePortal.TabIndex = 27;
            this.btnNavigatePortal.Text = "サイト一覧";
            this.btnNavigatePortal.UseVisualStyleBackColor = true;
            this.btnNavigatePortal.Click += new System.EventHandler(this.btnNavigatePortal_Click);
            // 
            // lblMMybest
            // 
            this.lblMMybest.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMMybest.AutoSize = true;
            this.lblMMybest.Font = new System.Drawing.Font("Electrolize", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMMybest.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblMMybest.Location = new System.Drawing.Point(699, 9);
            this.lblMMybest.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMMybest.Name = "lblMMybest";
            this.lblMMybest.Size = new System.Drawing.Size(67, 19);
            this.lblMMybest.TabIndex = 30;
            this.lblMMybest.Text = "MyBest";
            // 
            // lblMTarget
            // 
            this.lblMTarget.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMTarget.AutoSize = true;
            this.lblMTarget.Font = new System.Drawing.Font("Electrolize", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.lblMTarget.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblMTarget.Location = new System.Drawing.Point(510, 9);
            this.lblMTarget.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMTarget.Name = "lblMTarget";
            this.lblMTarget.Size = new System.Drawing.Size(57, 19);
            this.lblMTarget.TabIndex = 31;
            this.lblMTarget.Text = "Target";
            // 
            // grpSetting
            // 
            this.grpSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(30)))), ((int)(((byte)(30)))));
            this.grpSetting.Controls.Add(this.btnCloseSetting);
            this.grpSetting.Controls.Add(this.cmbSetting_vsScoreLoc);
            this.grpSetting.Controls.Add(this.label1);
            this.grpSetting.Controls.Add(this.txtLog);
            this.grpSetting.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.grpSetting.Location = new System.Drawing.Point(230, 55);
            this.grpSetting.Name = "grpSetting";
            this.grpSetting.Size = new System.Drawing.Size(715, 418);
            this.grpSetting.TabIndex = 38;
            this.grpSetting.TabStop = false;
            this.grpSetting.Text = "設定";
            this.grpSetting.Visible = false;
            // 
            // btnCloseSetting
            // 
            this.btnCloseSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCloseSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCloseSetting.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnCloseSetting.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.btnCloseSetting.Location = new System.Drawing.Point(620, 371);
            this.btnCloseSetting.Margin = new System.Windows.Forms.Padding(4);
            this.btnCloseSetting.Name = "btnCloseSetting";
            this.btnCloseSetting.Size = new System.Drawing.Size(77, 27);
            this.btnCloseSetting.TabIndex = 44;
            this.btnCloseSetting.Text = "Close";
            this.btnCloseSetting.UseVisualStyleBackColor = true;
            this.btnCloseSetting.Click += new System.EventHandler(this.btnCloseSetting_Click);
            // 
            // cmbSetting_vsScoreLoc
            // 
            this.cmbSetting_vsScoreLoc.BackColor = System.Drawing.Color.Black;
            this.cmbSetting_vsScoreLoc.DropDownWidth = 150;
            this.cmbSetting_vsScoreLoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbSetting_vsScoreLoc.Font = new System.Drawing.Font("Meiryo UI", 12F);
            this.cmbSetting_vsScoreLoc.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.cmbSetting_vsScoreLoc.FormattingEnabled = true;
            this.cmbSetting_vsScoreLoc.Items.AddRange(new object[] {
            "top",
            "right",
            "bottom",
            "invisible"});
            this.cmbSetting_vsScoreLoc.Location = new System.Drawing.Point(132, 27);
            this.cmbSetting_vsScoreLoc.Name = "cmbSetting_vsScoreLoc";
            this.cmbSetting_vsScoreLoc.Size = new System.Drawing.Size(118, 28);
            this.cmbSetting_vsScoreLoc.TabIndex = 39;
            this.cmbSetting_vsScoreLoc.SelectedIndexChanged += new System.EventHandler(this.cmbSetting_vsScoreLoc_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.label1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label1.Location = new System.Drawing.Point(14, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 15);
            this.label1.TabIndex = 44;
            this.label1.Text = "VsScoreの表示位置";
            // 
            // button4
            // 
            this.button4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.button4.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.button4.Location = new System.Drawing.Point(13, 682);
            this.button4.Margin = new System.Windows.Forms.Padding(4);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(67, 29);
            this.button4.TabIndex = 39;
            this.button4.Text = "設定";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.lblResult);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.lblTitle);
            this.groupBox4.Controls.Add(this.button2);
            this.groupBox4.Location = new System.Drawing.Point(476, 682);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(366, 170);
            this.groupBox4.TabIndex = 37;
            this.groupBox4.TabStop = false;
            this.groupBox4.Visible = false;
            // 
            // timUrlCopy
            // 
            this.timUrlCopy.Interval = 3000;
            this.timUrlCopy.Tick += new System.EventHandler(this.timUrlCopy_Tick);
            // 
            // chkGroupboxVisible
            // 
            this.chkGroupboxVisible.AutoSize = true;
            this.chkGroupboxVisible.Font = new System.Drawing.Font("Meiryo UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.chkGroupboxVisible.ForeColor = System.Drawing.SystemColors.ActiveBorder;
            this.chkGroupboxVisible.Location = new System.Drawing.Point(229, 13);
            this.chkGroupboxVisible.Name = "chkGroupboxVisible";
            this.chkGroupboxVisible.Size = new System.Drawing.Size(106, 19);
            this.chkGroupboxVisible.TabIndex = 40;
            this.chkGroupboxVisible.Text = "プレイ中表示オフ";
            this.chkGroupboxVisible.UseVisualStyleBackColor = true;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(10)))), ((int)(((byte)(10)))), ((int)(((byte)(10)))));
            this.ClientSize = new System.Drawing.Size(1264, 729);
            this.Controls.Add(this.chkGroupboxVisible);
            this.Controls.Add(this.lblVsTarget);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.grpWebView);
            this.Controls.Add(this.lblVsMybest);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.grpSetting);
            this.Controls.Add(this.webView1);
            this.Controls.Add(this.lblMTarget);
            this.Controls.Add(this.grpGraph);
            this.Controls.Add(this.lblMMybest);
            this.Controls.Add(this.btnSearch);
            this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(1152, 768);
            this.Name = "Form1";
            this.Text = "ダンおにスコア視覚化";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.webView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picBar_target)).EndInit();
            this.grpGraph.ResumeLayout(false);
            this.grpGraph.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBar_mybest)).EndInit();
            this.grpWebView.ResumeLayout(false);
            this.grpWebView.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grpSetting.ResumeLayout(false);
            this.grpSetting.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private Microsoft.Web.WebView2.WinForms.WebView2 webView1;
        private System.Windows.Forms.Button btnOpenlink;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblNowrate;
        private System.Windows.Forms.Label lblCurrentScore;
        private System.Windows.Forms.PictureBox picBar;
        private System.Windows.Forms.Label lblFrame;
        private System.Windows.Forms.Label lblVsTarget;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.PictureBox picBar_target;
        private System.Windows.Forms.TextBox txtLog;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.GroupBox grpGraph;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtUrl;
        private System.Windows.Forms.PictureBox picBar_mybest;
        private System.Windows.Forms.GroupBox grpWebView;
        private System.Windows.Forms.Button btnNavigatePortal;
        private System.Windows.Forms.Label lblmusicTitle;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblHighScore;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblHighScoreTarget;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblVsMybest;
        private System.Windows.Forms.Label lblMMybest;
        private System.Windows.Forms.Label lblMTarget;
        private System.Windows.Forms.Label lblMaxScore;
        private System.Windows.Forms.Button btnNavigateNanido;
        private System.Windows.Forms.Button btnNavigateGoogle;
        private System.Windows.Forms.ComboBox cmbMusicList;
        private System.Windows.Forms.TextBox txtCurrentUrl;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button btnCopyUrl;
        private System.Windows.Forms.GroupBox grpSetting;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button btnWebForward;
        private System.Windows.Forms.Button btnWebBack;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btnEditNotes;
        private System.Windows.Forms.TextBox txtNotes;
        private System.Windows.Forms.Button btnCloseSetting;
        private System.Windows.Forms.ComboBox cmbSetting_vsScoreLoc;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtMusicFrames;
        private System.Windows.Forms.Button btnEditMusicLength;
        private System.Windows.Forms.Timer timUrlCopy;
        private System.Windows.Forms.Button btnDeleteHighScore;
        private System.Windows.Forms.CheckBox chkGroupboxVisible;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox txtSelectedDifficulty;
    }
}
