namespace iisLog
{
    partial class Log
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Log));
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblmsg = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.button2 = new System.Windows.Forms.Button();
            this.btnMenu = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.txtIP = new System.Windows.Forms.TextBox();
            this.txtSQL = new System.Windows.Forms.TextBox();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.cblistSource = new System.Windows.Forms.CheckedListBox();
            this.cbSpotList = new System.Windows.Forms.CheckedListBox();
            this.txtUrl = new System.Windows.Forms.TextBox();
            this.cbStatus = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnQuery = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnGet = new System.Windows.Forms.Button();
            this.txtPath = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txtWebSiteURL = new System.Windows.Forms.TextBox();
            this.btnDel = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.cbLogList = new System.Windows.Forms.ComboBox();
            this.已有日志 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgvInfo = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.在浏览器中打开ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.在百度中搜索URLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查询访客IPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.验证访客IPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.分类统计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uRL分组统计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.状态码统计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iP分类汇总ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.时间段统计ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.pagerControl1 = new TActionProject.PagerControl();
            this.statusStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfo)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblmsg,
            this.toolStripProgressBar1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 604);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1060, 22);
            this.statusStrip1.TabIndex = 7;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lblmsg
            // 
            this.lblmsg.Name = "lblmsg";
            this.lblmsg.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(300, 16);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Controls.Add(this.txtWebSiteURL);
            this.panel1.Controls.Add(this.btnDel);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.cbLogList);
            this.panel1.Controls.Add(this.已有日志);
            this.panel1.Controls.Add(this.pagerControl1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1060, 184);
            this.panel1.TabIndex = 8;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1060, 147);
            this.tabControl1.TabIndex = 22;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.linkLabel1);
            this.tabPage1.Controls.Add(this.button2);
            this.tabPage1.Controls.Add(this.btnMenu);
            this.tabPage1.Controls.Add(this.button6);
            this.tabPage1.Controls.Add(this.txtIP);
            this.tabPage1.Controls.Add(this.txtSQL);
            this.tabPage1.Controls.Add(this.radioButton2);
            this.tabPage1.Controls.Add(this.radioButton1);
            this.tabPage1.Controls.Add(this.cblistSource);
            this.tabPage1.Controls.Add(this.cbSpotList);
            this.tabPage1.Controls.Add(this.txtUrl);
            this.tabPage1.Controls.Add(this.cbStatus);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.btnQuery);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1052, 121);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "筛选条件";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(321, 94);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(92, 23);
            this.button2.TabIndex = 27;
            this.button2.Text = "重置查询条件";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // btnMenu
            // 
            this.btnMenu.AutoSize = true;
            this.btnMenu.Location = new System.Drawing.Point(454, 93);
            this.btnMenu.Name = "btnMenu";
            this.btnMenu.Size = new System.Drawing.Size(73, 24);
            this.btnMenu.TabIndex = 26;
            this.btnMenu.Text = "统计▼";
            this.btnMenu.UseVisualStyleBackColor = true;
            this.btnMenu.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMenu_MouseDown);
            // 
            // button6
            // 
            this.button6.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.button6.Location = new System.Drawing.Point(1010, -1);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(42, 111);
            this.button6.TabIndex = 25;
            this.button6.Text = "根据SQL检索";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // txtIP
            // 
            this.txtIP.Location = new System.Drawing.Point(514, 68);
            this.txtIP.Name = "txtIP";
            this.txtIP.Size = new System.Drawing.Size(155, 21);
            this.txtIP.TabIndex = 17;
            // 
            // txtSQL
            // 
            this.txtSQL.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.txtSQL.Location = new System.Drawing.Point(743, 0);
            this.txtSQL.Multiline = true;
            this.txtSQL.Name = "txtSQL";
            this.txtSQL.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSQL.Size = new System.Drawing.Size(266, 107);
            this.txtSQL.TabIndex = 17;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.BackColor = System.Drawing.Color.Transparent;
            this.radioButton2.Location = new System.Drawing.Point(419, 70);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(47, 16);
            this.radioButton2.TabIndex = 20;
            this.radioButton2.Text = "等于";
            this.radioButton2.UseVisualStyleBackColor = false;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.BackColor = System.Drawing.Color.Transparent;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(366, 70);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(47, 16);
            this.radioButton1.TabIndex = 20;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "包含";
            this.radioButton1.UseVisualStyleBackColor = false;
            // 
            // cblistSource
            // 
            this.cblistSource.BackColor = System.Drawing.SystemColors.Control;
            this.cblistSource.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.cblistSource.ColumnWidth = 61;
            this.cblistSource.FormattingEnabled = true;
            this.cblistSource.Location = new System.Drawing.Point(69, 45);
            this.cblistSource.MultiColumn = true;
            this.cblistSource.Name = "cblistSource";
            this.cblistSource.Size = new System.Drawing.Size(594, 16);
            this.cblistSource.TabIndex = 13;
            // 
            // cbSpotList
            // 
            this.cbSpotList.BackColor = System.Drawing.SystemColors.Control;
            this.cbSpotList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.cbSpotList.ColumnWidth = 82;
            this.cbSpotList.FormattingEnabled = true;
            this.cbSpotList.Location = new System.Drawing.Point(69, 6);
            this.cbSpotList.MultiColumn = true;
            this.cbSpotList.Name = "cbSpotList";
            this.cbSpotList.Size = new System.Drawing.Size(474, 32);
            this.cbSpotList.TabIndex = 13;
            // 
            // txtUrl
            // 
            this.txtUrl.Location = new System.Drawing.Point(69, 68);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(414, 21);
            this.txtUrl.TabIndex = 17;
            // 
            // cbStatus
            // 
            this.cbStatus.FormattingEnabled = true;
            this.cbStatus.Items.AddRange(new object[] {
            "全部",
            "200",
            "304",
            "500",
            "404",
            ""});
            this.cbStatus.Location = new System.Drawing.Point(596, 7);
            this.cbStatus.Name = "cbStatus";
            this.cbStatus.Size = new System.Drawing.Size(67, 20);
            this.cbStatus.TabIndex = 15;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(493, 73);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 16;
            this.label6.Text = "IP：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(543, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 16;
            this.label2.Text = "状态码：";
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label7.Location = new System.Drawing.Point(704, 45);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(47, 29);
            this.label7.TabIndex = 16;
            this.label7.Text = "自定义    SQL：";
            // 
            // btnQuery
            // 
            this.btnQuery.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnQuery.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnQuery.Location = new System.Drawing.Point(533, 92);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(136, 26);
            this.btnQuery.TabIndex = 14;
            this.btnQuery.Text = "常规查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(35, 73);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 12);
            this.label5.TabIndex = 16;
            this.label5.Text = "URL：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(5, 45);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 16;
            this.label8.Text = "资源包含：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 16;
            this.label1.Text = "类别：";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.btnGet);
            this.tabPage2.Controls.Add(this.txtPath);
            this.tabPage2.Controls.Add(this.button1);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1052, 121);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "日志导入";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // btnGet
            // 
            this.btnGet.Location = new System.Drawing.Point(371, 6);
            this.btnGet.Name = "btnGet";
            this.btnGet.Size = new System.Drawing.Size(75, 27);
            this.btnGet.TabIndex = 8;
            this.btnGet.Text = "导 入";
            this.btnGet.Click += new System.EventHandler(this.btnGet_Click);
            // 
            // txtPath
            // 
            this.txtPath.Location = new System.Drawing.Point(102, 10);
            this.txtPath.Margin = new System.Windows.Forms.Padding(4);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new System.Drawing.Size(216, 21);
            this.txtPath.TabIndex = 6;
            this.txtPath.Text = "E:\\u_ex140507";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(325, 6);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(40, 27);
            this.button1.TabIndex = 7;
            this.button1.Text = "...";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(37, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 16;
            this.label3.Text = "日志路径：";
            // 
            // txtWebSiteURL
            // 
            this.txtWebSiteURL.Location = new System.Drawing.Point(612, 158);
            this.txtWebSiteURL.Name = "txtWebSiteURL";
            this.txtWebSiteURL.Size = new System.Drawing.Size(152, 21);
            this.txtWebSiteURL.TabIndex = 17;
            this.txtWebSiteURL.Text = "http://www.logviewer.example";
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(955, 154);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(32, 24);
            this.btnDel.TabIndex = 21;
            this.btnDel.Text = "Del";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(578, 162);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 16;
            this.label4.Text = "域名：";
            // 
            // cbLogList
            // 
            this.cbLogList.FormattingEnabled = true;
            this.cbLogList.Location = new System.Drawing.Point(829, 157);
            this.cbLogList.Name = "cbLogList";
            this.cbLogList.Size = new System.Drawing.Size(120, 20);
            this.cbLogList.TabIndex = 10;
            // 
            // 已有日志
            // 
            this.已有日志.AutoSize = true;
            this.已有日志.Location = new System.Drawing.Point(770, 160);
            this.已有日志.Name = "已有日志";
            this.已有日志.Size = new System.Drawing.Size(65, 12);
            this.已有日志.TabIndex = 11;
            this.已有日志.Text = "选择日志：";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.dgvInfo);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 184);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1060, 420);
            this.panel2.TabIndex = 9;
            // 
            // dgvInfo
            // 
            this.dgvInfo.AllowUserToDeleteRows = false;
            this.dgvInfo.AllowUserToOrderColumns = true;
            this.dgvInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvInfo.ContextMenuStrip = this.contextMenuStrip1;
            this.dgvInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvInfo.Location = new System.Drawing.Point(0, 0);
            this.dgvInfo.Name = "dgvInfo";
            this.dgvInfo.RowTemplate.Height = 23;
            this.dgvInfo.Size = new System.Drawing.Size(1060, 420);
            this.dgvInfo.TabIndex = 0;
            this.dgvInfo.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvInfo_CellMouseDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.在浏览器中打开ToolStripMenuItem,
            this.在百度中搜索URLToolStripMenuItem,
            this.查询访客IPToolStripMenuItem,
            this.验证访客IPToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStrip1.Size = new System.Drawing.Size(196, 92);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // 在浏览器中打开ToolStripMenuItem
            // 
            this.在浏览器中打开ToolStripMenuItem.Name = "在浏览器中打开ToolStripMenuItem";
            this.在浏览器中打开ToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.在浏览器中打开ToolStripMenuItem.Text = "在浏览器中打开该URL";
            this.在浏览器中打开ToolStripMenuItem.Click += new System.EventHandler(this.在浏览器中打开ToolStripMenuItem_Click);
            // 
            // 在百度中搜索URLToolStripMenuItem
            // 
            this.在百度中搜索URLToolStripMenuItem.Name = "在百度中搜索URLToolStripMenuItem";
            this.在百度中搜索URLToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.在百度中搜索URLToolStripMenuItem.Text = "在百度中搜索该URL";
            this.在百度中搜索URLToolStripMenuItem.Click += new System.EventHandler(this.在百度中搜索URLToolStripMenuItem_Click);
            // 
            // 查询访客IPToolStripMenuItem
            // 
            this.查询访客IPToolStripMenuItem.Name = "查询访客IPToolStripMenuItem";
            this.查询访客IPToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.查询访客IPToolStripMenuItem.Text = "查询该访客IP访问信息";
            this.查询访客IPToolStripMenuItem.Click += new System.EventHandler(this.查询访客IPToolStripMenuItem_Click);
            // 
            // 验证访客IPToolStripMenuItem
            // 
            this.验证访客IPToolStripMenuItem.Name = "验证访客IPToolStripMenuItem";
            this.验证访客IPToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.验证访客IPToolStripMenuItem.Text = "验证访客IP";
            this.验证访客IPToolStripMenuItem.Click += new System.EventHandler(this.验证访客IPToolStripMenuItem_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.分类统计ToolStripMenuItem,
            this.uRL分组统计ToolStripMenuItem,
            this.状态码统计ToolStripMenuItem,
            this.iP分类汇总ToolStripMenuItem,
            this.时间段统计ToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(148, 114);
            // 
            // 分类统计ToolStripMenuItem
            // 
            this.分类统计ToolStripMenuItem.Name = "分类统计ToolStripMenuItem";
            this.分类统计ToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.分类统计ToolStripMenuItem.Text = "分类统计";
            this.分类统计ToolStripMenuItem.Click += new System.EventHandler(this.分类统计ToolStripMenuItem_Click);
            // 
            // uRL分组统计ToolStripMenuItem
            // 
            this.uRL分组统计ToolStripMenuItem.Name = "uRL分组统计ToolStripMenuItem";
            this.uRL分组统计ToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.uRL分组统计ToolStripMenuItem.Text = "URL分组统计";
            this.uRL分组统计ToolStripMenuItem.Click += new System.EventHandler(this.uRL分组统计ToolStripMenuItem_Click);
            // 
            // 状态码统计ToolStripMenuItem
            // 
            this.状态码统计ToolStripMenuItem.Name = "状态码统计ToolStripMenuItem";
            this.状态码统计ToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.状态码统计ToolStripMenuItem.Text = "状态码统计";
            this.状态码统计ToolStripMenuItem.Click += new System.EventHandler(this.状态码统计ToolStripMenuItem_Click);
            // 
            // iP分类汇总ToolStripMenuItem
            // 
            this.iP分类汇总ToolStripMenuItem.Name = "iP分类汇总ToolStripMenuItem";
            this.iP分类汇总ToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.iP分类汇总ToolStripMenuItem.Text = "IP分类汇总";
            this.iP分类汇总ToolStripMenuItem.Click += new System.EventHandler(this.iP分类汇总ToolStripMenuItem_Click);
            // 
            // 时间段统计ToolStripMenuItem
            // 
            this.时间段统计ToolStripMenuItem.Name = "时间段统计ToolStripMenuItem";
            this.时间段统计ToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.时间段统计ToolStripMenuItem.Text = "时间段统计";
            this.时间段统计ToolStripMenuItem.Click += new System.EventHandler(this.时间段统计ToolStripMenuItem_Click);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(11, 102);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(155, 12);
            this.linkLabel1.TabIndex = 28;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "www.logviewer.example";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // pagerControl1
            // 
            this.pagerControl1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.pagerControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pagerControl1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(78)))), ((int)(((byte)(151)))));
            this.pagerControl1.JumpText = "Go";
            this.pagerControl1.Location = new System.Drawing.Point(0, 155);
            this.pagerControl1.Name = "pagerControl1";
            this.pagerControl1.PageIndex = 1;
            this.pagerControl1.PageSize = 100;
            this.pagerControl1.RecordCount = 0;
            this.pagerControl1.Size = new System.Drawing.Size(1060, 29);
            this.pagerControl1.TabIndex = 9;
            // 
            // Log
            // 
            this.AcceptButton = this.btnQuery;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1060, 626);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Log";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "IIS日志查看器V1.1  www.logviewer.example   作者QQ：10000000 有问题或建议欢迎联系.";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Log_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfo)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblmsg;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnGet;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txtPath;
        private System.Windows.Forms.DataGridView dgvInfo;
        private TActionProject.PagerControl pagerControl1;
        private System.Windows.Forms.Label 已有日志;
        private System.Windows.Forms.ComboBox cbLogList;
        private System.Windows.Forms.CheckedListBox cbSpotList;
        private System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbStatus;
        private System.Windows.Forms.TextBox txtUrl;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtWebSiteURL;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 在百度中搜索URLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 在浏览器中打开ToolStripMenuItem;
        private System.Windows.Forms.TextBox txtIP;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtSQL;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button btnMenu;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem 分类统计ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uRL分组统计ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 状态码统计ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iP分类汇总ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 查询访客IPToolStripMenuItem;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ToolStripMenuItem 验证访客IPToolStripMenuItem;
        private System.Windows.Forms.CheckedListBox cblistSource;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ToolStripMenuItem 时间段统计ToolStripMenuItem;
        private System.Windows.Forms.LinkLabel linkLabel1;
    }
}
