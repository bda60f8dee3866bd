/*
 * A WinForms viewer that imports IIS-style text logs into SQLite tables and queries them. An
 * import turns each log file into its own table, whose columns come from the file's #Fields header
 * plus visitor category, source file name and import time. Queries are built as SQL text from the
 * filter controls and stored in txtSQL, and LoadData then pages through whatever txtSQL holds, so
 * the pager and the custom-SQL button rerun the last query. The statistics menu runs unpaged GROUP
 * BY queries with the same filter. The right-click actions read the grid row under the point saved
 * when the menu opened.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace iisLog
{
    public  partial class Log :Form
    {
        /// <summary>
        /// Rows of the spot table (name, code), ordered by orderid descending. They fill the
        /// category checklist, supply substring codes for tagging User-Agents during import and
        /// define the columns of the time-period statistics, so those features depend on Log_Load
        /// having filled it.
        /// </summary>
        private DataSet _spotTable;//访客分类码
        /// <summary>
        /// Screen position of the cursor when contextMenuStrip1 opened. The menu handlers hit-test
        /// this point rather than the position at click time, because by then the cursor is over
        /// the menu.
        /// </summary>
        private Point startPosition;
        public Log()
        {
            InitializeComponent();
            // This flag is static, so it turns off the cross-thread check for every control in the
            // process, not just this form.
            Control.CheckForIllegalCrossThreadCalls = false;
            pagerControl1.OnPageChanged += new EventHandler(pagerControl1_OnPageChanged);
            cbSpotList .CheckOnClick = true;
            toolStripProgressBar1.Visible = false;
            cblistSource.CheckOnClick = true;
        }
        /// <summary>
        /// Every page change reruns LoadData, which reads the current txtSQL, so paging always
        /// applies to the most recent query written there.
        /// </summary>
        void pagerControl1_OnPageChanged(object sender, EventArgs e)
        {
            this.LoadData();
        }
        /// <summary>
        /// 绑定日志下拉框
        /// </summary>
        private void BindLogList()
        {
            // Every user table except the internal ones (sequence, logs, spot, httpCode) is
            // treated as an imported log, because an import creates one table per file.
            DataSet ds = DB.GetDataList("SELECT name FROM sqlite_master where type='table' and name not in('sqlite_sequence','logs','spot','httpCode' )");
            if (ds != null)
            {
                DataTable dt = ds.Tables[0];
                cbLogList.DataSource = dt;//绑定列表
                // DisplayMember and ValueMember both name the table name, so SelectedValue is the
                // table name that the queries and the drop use.
                cbLogList.DisplayMember = "Name";//显示给用户的属性
                cbLogList.ValueMember = "Name";//内部实用属性
            }
        }
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        private void Log_Load(object sender, EventArgs e)
        {
            // Overrides the designer's page size of 100, so pages hold 20 rows.
            this.pagerControl1.PageSize = 20;
            BindLogList();
            _spotTable = DB.GetDataList("select name,code from spot order by orderid desc");//所有分类
            if (_spotTable != null)
            {
                for (int i = 0; i < _spotTable.Tables[0].Rows.Count; i++)
                {
                    // Items are added already checked, so by default the bot IN list in GetWhere
                    // includes every category.
                    cbSpotList.Items.Add(new CheckedListBoxItem()
                    {
                        Display = _spotTable.Tables[0].Rows[i]["name"].ToString(),
                        Value = _spotTable.Tables[0].Rows[i]["code"].ToString()
                    }, true);
                }
                cbSpotList.DisplayMember = "Display";
                cbSpotList.ValueMember = "Value";
                // Selecting index 0 sets the status filter to its first item, which GetWhere
                // treats as no status filter. This runs only when the spot query returned a
                // result.
                cbStatus.SelectedIndex = 0;
            }
            //资源
            cblistSource.Items.Add(".jpg", true);
            // Each extension starts checked; unchecking one makes GetWhere exclude URLs ending
            // with it.
            cblistSource.Items.Add(".png", true);
            cblistSource.Items.Add(".gif", true);
            cblistSource.Items.Add(".js", true);
            cblistSource.Items.Add(".css", true);
            cblistSource.Items.Add(".swf", true);
            cblistSource.Items.Add(".txt", true);
            cblistSource.Items.Add(".ico", true);
            cblistSource.Items.Add(".bmp", true);
        }
        /// <summary>
        /// 从数据库加载数据
        /// </summary>
        private void LoadData()
        {
            try
            {
                this.pagerControl1.PageSize = this.pagerControl1.PageSize;
                // With no log table selected, this clears the grid and stops, even when txtSQL
                // holds custom SQL.
                if (string.IsNullOrEmpty(Convert.ToString(cbLogList.SelectedValue)))
                {
                    lblmsg.Text = "无数据!";
                    dgvInfo.DataSource = null;
                    dgvInfo.Refresh();
                    return;
                }
                // Paging is done by appending a LIMIT clause to the raw txtSQL text. For example,
                // PageIndex 3 and PageSize 20 give "limit 40,20", which is rows 41 to 60. txtSQL
                // must therefore be a plain SELECT that can take a trailing LIMIT.
                string sql = string.Format("{0} limit {1},{2}",txtSQL .Text,
                    (this.pagerControl1.PageIndex - 1) * pagerControl1.PageSize, pagerControl1.PageSize);
          
                DataTable table = DB.GetDataList(sql).Tables[0];
                // An empty page clears the grid and returns before the count query runs, so the
                // pager is not redrawn.
                if (table.Rows.Count == 0)
                {
                    lblmsg.Text = "无数据!";
                    dgvInfo.DataSource = null;
                    dgvInfo.Refresh();
                    return;
                }
                dgvInfo.DataSource = table;
                dgvInfo.Refresh();
                //取记录总数
                int RecordCount;
                // The total comes from wrapping the same text in a subquery, "select count(*) from
                // (...)", which costs a second full query on each page change.
                RecordCount = Convert.ToInt32(DB.ExecuteScalar("select count(*) from (" + txtSQL.Text + ")"));
                // The pager uses this total with its PageSize to draw the page links.
                pagerControl1.DrawControl(RecordCount);//绘成分页UI
            }
            catch (System.Exception ex) 
            {
                // Errors from either query are shown here, so callers such as btnQuery_Click
                // rarely reach their own catch.
                MessageBox .Show (ex.Message);
            }
        }
        #region 统一查询条件
        /// <summary>
        /// 生成查询条件
        /// </summary>
        /// <param name="tmpWhere">附加查询条件</param>
        private string GetWhere(string tmpWhere)
        {
            // "where 1=1" lets each later filter begin with " and " whatever filters come before
            // it; tmpWhere is added right after it.
            StringBuilder sb = new StringBuilder(" where 1=1 " + tmpWhere);
            // Category and resource filters go into this second builder and are joined after sb on
            // return.
            StringBuilder spotBuilder = new StringBuilder(" and bot in(");
            for (int i = 0; i < cbSpotList.Items.Count; i++)
            {
                if (cbSpotList.GetItemChecked(i))
                {
                    // The filter matches on Display (the category name), because import stores
                    // that name, not the code, in the bot column.
                    spotBuilder.Append(" '" + ((CheckedListBoxItem)cbSpotList.Items[i]).Display + "',");
                }
            }
            // With no category checked, the clause becomes "bot in()". SQLite accepts an empty
            // list, which matches no rows, so the query returns nothing.
            spotBuilder.Append(")");

            if (!string.IsNullOrEmpty(txtUrl.Text))
            {
                if (radioButton1.Checked)
                {
                    // radioButton1 (the default) is a substring match with LIKE; otherwise the
                    // match is exact equality. Single quotes are doubled in both cases.
                    sb.Append(" and \"cs-uri-stem\" like '%" + txtUrl.Text.Trim().Replace("'", "''") + "%'");
                }
                else
                {
                    sb.Append(" and \"cs-uri-stem\" = '" + txtUrl.Text.Trim().Replace("'", "''") + "'");
                }
            }
            //状态过滤
            if (cbStatus.Text != "全部")
            {
                // The status filter matches a substring of the three status fields joined by
                // spaces. For example, choosing 404 matches the stored text "404 0 2". It would
                // also match 404 in the substatus or win32 part.
                sb.Append(" and \"sc-status\"||' '||\"sc-substatus\"||' '||\"sc-win32-status\" like '%" + cbStatus.Text.Replace("'", "''") + "%'");
            }
            //IP过滤
            if (!string .IsNullOrEmpty (txtIP.Text))
            {
                sb.Append(" and \"c-ip\" like '%" + txtIP.Text.Replace("'", "''") + "%'");
            }  
                 
            //资源过滤
            for (int i = 0; i < cblistSource.Items.Count; i++)
            {
                if (!cblistSource.GetItemChecked(i))
                {
                    // These clauses follow the closing parenthesis of the IN list. For example,
                    // with categories A and B checked and .gif unchecked, the text is " and bot
                    // in( 'A', 'B',) and ... not like '%.gif' ", and the Replace on the return
                    // line removes the trailing ",)".
                    spotBuilder.Append(" and \"cs-uri-stem\" not like '%" + cblistSource.Items[i] + "' ");
                }
            }
            // Adding a string to a StringBuilder calls its ToString, so the result is the main
            // filters followed by the category and resource clauses.
            return sb + spotBuilder.ToString().Replace(",)", ")");
        }
        #endregion
        #region btn查询按钮
        /// <summary>
        /// 点击查询
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            try
            {
                this.btnQuery.Enabled = false;
                this.pagerControl1.Visible = true;
                lblmsg.Text = btnQuery.Text = "查寻中...请等待...";
                // DoEvents repaints the disabled button and status text before the query blocks
                // the UI thread.
                Application.DoEvents();
                // The column aliases 来访者IP and 网址 are the cell names that the right-click handlers
                // read, so renaming them breaks those menu items. The table name is quoted as a
                // string literal, which SQLite accepts as an identifier here.
                string sql = string.Format(
                    @"SELECT id AS '编号',""cs-uri-stem"" AS '网址',""sc-status""||' '||""sc-substatus""||' '||""sc-win32-status"" AS '状态码',bot AS '来访者',""c-ip"" as '来访者IP',""date""||' '||""time"" AS '来访时间',fromto AS '日志文件名',createdate AS '日志导入时间' from '{0}' {1}",
                     QuoteText(Convert.ToString(cbLogList.SelectedValue)), GetWhere(""));
                // Writing the SQL into txtSQL is how it is handed to LoadData, and it keeps the
                // query so the pager can rerun it.
                txtSQL.Text = sql;
                // Resetting to page 1 keeps the LIMIT offset from pointing past the end of a new,
                // smaller result.
                this.pagerControl1.PageIndex = 1;
                LoadData();
            }
            catch (System.Exception ex) 
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                this.lblmsg.Text = "查寻完毕";
                btnQuery.Text = "常规查询";
                this.btnQuery.Enabled = true;
            }
          
        }
        #endregion
        #region 导入日志
        /// <summary>
        /// 点击导入
        /// </summary>
        private void btnGet_Click(object sender, EventArgs e)
        {
            LogImportDb();
        }
        /// <summary>
        /// 日志导入到数据库
        /// </summary>
        protected void LogImportDb()
        {
            try
            {
                // An empty path returns at once, before panel1 is disabled, so the finally block
                // re-enables a panel that was never disabled and rebinds the list.
                if (this.txtPath.Text == "")
                {
                    return;
                }
                this.toolStripProgressBar1.Visible = true;
                this.toolStripProgressBar1.Minimum = 0;
                this.toolStripProgressBar1.Value = 0;
                this.panel1.Enabled = false;
                lblmsg.Text = "处理开始,请等待...";
                int totCount = 0;//总行数
                int batchCount = 0;//处理计数器
                List<string> sqlList = new List<string>();
                FileInfo fi = new FileInfo(this.txtPath.Text);
                // The table name is the file name with its last extension removed. For example,
                // "u_ex140507.log" gives "u_ex140507". A name with no dot makes Remove(-1) throw,
                // and the catch puts the message in the status label.
                string tableName = fi.Name.Remove(fi.Name.LastIndexOf("."));
                string exists = DB.ExecuteScalar("SELECT COUNT(*) FROM sqlite_master where type='table' and name='" + QuoteText(tableName) + "'");//判断表是否存在
                // ExecuteScalar returns text, so the count is compared with the string "0". Any
                // existing table of that name blocks the import, even if an earlier import into it
                // stopped partway.
                if (exists != "0")
                {
                    lblmsg.Text = "该数据已存在!不用重复导入。";
                    return;
                }
                // A first full pass counts all lines, header lines included, to set the progress
                // bar maximum. The file is then read twice more.
                using (StreamReader sr = new StreamReader(fi.FullName))//判断行数
                {
                    while (sr.ReadLine() != null)
                    {
                        totCount++;
                    }
                }
                this.toolStripProgressBar1.Maximum = totCount;
                if (totCount == 0)
                {
                    lblmsg.Text = "没有读取到任何行。";
                    return;
                }
                lblmsg.Text = "正在导入...请等待...";
                string path = fi.FullName;

                StringBuilder sqlCreateTableCmd = new StringBuilder("CREATE TABLE IF NOT EXISTS '" + QuoteText(tableName) + "'(id integer PRIMARY KEY autoincrement,");
                #region 建表
                ArrayList sqlFieldList = new ArrayList();
                using (StreamReader sr = new System.IO.StreamReader(path))
                {
                    // The schema pass skips comment lines until it reaches "#Fields:" or the first
                    // non-comment line. It splits that line on single spaces, skips the marker and
                    // empty tokens, and stops after that one line.
                    while (sr.Peek() != -1)
                    {
                        string str = sr.ReadLine();
                        if (str.StartsWith("#") && !str.StartsWith("#Fields:"))
                        {
                            continue;
                        }
                        else
                        {
                            string[] sqlArr = str.Split(' ');
                            for (int i = 0; i < sqlArr.Length; i++)
                            {
                                if (sqlArr[i] == "#Fields:" || string.IsNullOrEmpty(sqlArr[i]))
                                    continue;
                                // sqlFieldList keeps the field order from the header. The insert
                                // pass relies on that order to map each data token to its column
                                // by position.
                                sqlFieldList.Add(sqlArr[i]);
                                sqlCreateTableCmd.Append("'" + QuoteText(sqlArr[i]) + "' TEXT,");
                            }
                            // Three columns follow the log fields: bot holds the matched visitor
                            // category, fromto holds the table (file) name, and createdate
                            // defaults to local time at insert.
                            sqlCreateTableCmd.Append("'bot' TEXT ,'fromto' TEXT,'createdate' datetime default (datetime('now', 'localtime')))");
                            break;
                        }
                    }
                }
                // The CREATE statement goes first in sqlList, so it runs in the first batch ahead
                // of the inserts.
                sqlList.Add(sqlCreateTableCmd.ToString());
                #endregion
                using (StreamReader sr = new StreamReader(path))
                {
                    while (sr.Peek() != -1)
                    {
                        string spotName = "";//来访者
                        string str = sr.ReadLine();
                        // Every line starting with "#" is skipped here, including repeated header
                        // blocks in the middle of a file.
                        if (str != null && !str.StartsWith("#"))
                        {
                            StringBuilder sqlInsert = new StringBuilder(" INSERT INTO '" + QuoteText(tableName) + "'(");
                            for (int i = 0; i < sqlFieldList.Count; i++)
                            {
                                sqlInsert.Append("'" + QuoteText(sqlFieldList[i].ToString()) + "',");
                            }
                            sqlInsert.Append("bot,fromto) VALUES(");
                            // Values are found by position in the header's field list, so a data
                            // line with more tokens than header fields would index past
                            // sqlFieldList.
                            string[] arr = str.Split(' ');
                            string requestUrl = "";//请求url
                            for (int j = 0; j < arr.Length; j++)
                            {
                                switch (sqlFieldList[j].ToString())//获取访客
                                {
                                    case "cs(User-Agent)":
                                        // The first spot row whose code is a substring of the
                                        // User-Agent wins. Because the rows are ordered by orderid
                                        // descending, a higher orderid takes priority when several
                                        // codes match.
                                        for (int k = 0; k < _spotTable.Tables[0].Rows.Count; k++)
                                        {
                                            if (arr[j].IndexOf(_spotTable.Tables[0].Rows[k]["code"].ToString()) != -1)
                                            {
                                                spotName = _spotTable.Tables[0].Rows[k]["Name"].ToString();
                                                break;
                                            }
                                        }
                                        // A User-Agent that matches no code is stored with a fixed
                                        // fallback label. That label is a spot name only if the
                                        // spot table happens to contain it.
                                        if (string.IsNullOrEmpty(spotName))
                                        {
                                            spotName = "用户";
                                        }
                                        // Single quotes in data values are removed, not doubled,
                                        // so the stored text can differ from the log line.
                                        sqlInsert.Append("'" + arr[j].Replace("'", "") + "',");
                                        break;
                                    case "cs-uri-stem":
                                        requestUrl = arr[j].Replace("'", "");
                                        // The next token is read as the query string, and "-"
                                        // means none. For example, tokens "/a.aspx id=5" store
                                        // "/a.aspx?id=5" in cs-uri-stem. The query field still
                                        // gets its own column value through the default branch.
                                        if (arr[j + 1] != "-")
                                        {
                                            requestUrl += "?" + arr[j + 1].Replace("'", "");
                                        }
                                        sqlInsert.Append("'" + requestUrl + "',");
                                        break;
                                    default:
                                        sqlInsert.Append("'" + arr[j].Replace("'", "") + "',");
                                        break;
                                }
                            }
                            sqlInsert.Append("'" + QuoteText(spotName) + "',");
                            sqlInsert.Append("'" + QuoteText(tableName) + "')");
                            // The Replace removes the trailing comma left by the last value before
                            // the closing parenthesis.
                            sqlList.Add(sqlInsert.ToString().Replace(",)", ")"));
                            int maxBatchCount = 10000;//批次执行数
                            // The counter is checked before it is incremented, so the first flush
                            // happens on the 10001st data line and sends the CREATE statement plus
                            // 10001 inserts. Each later flush sends 10000 inserts.
                            if (batchCount == maxBatchCount)
                            {
                                // Any AddLog result other than 1 counts as failure. The throw
                                // reaches the catch, which shows the message in the status label.
                                if (DB.AddLog(sqlList) != 1)
                                {
                                    throw new Exception("插入数据库出错!");
                                }
                                sqlList.Clear();
                                // The bar moves by 10000 per flush. Its maximum counts header
                                // lines too, so the value stays at or below the maximum.
                                toolStripProgressBar1.Value += maxBatchCount;
                                batchCount = 0;
                                lblmsg.Text = string.Format("共有{0}条,正在处理第{1}条", totCount, toolStripProgressBar1.Value);
                                // DoEvents lets the label and progress bar repaint during a long
                                // import that runs on the UI thread.
                                System.Windows.Forms.Application.DoEvents();
                            }
                            batchCount++;
                        }
                    }
                    // Flushes whatever is left after the last full batch. A file with no data
                    // lines still runs the CREATE statement here, leaving an empty table that
                    // blocks a later import under the same name.
                    if (sqlList.Count > 0)
                    {
                        if (DB.AddLog(sqlList) != 1)
                        {
                            throw new Exception("插入数据库出错!");
                        }
                        sqlList.Clear();
                        toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
                        batchCount = 0;
                        lblmsg.Text = string.Format("共有{0}条,正在处理第{1}条", totCount, toolStripProgressBar1.Value);
                        System.Windows.Forms.Application.DoEvents();
                    }
                    lblmsg.Text = "处理完毕.";
                }
            }
            catch (System.Exception ex)
            {
                lblmsg.Text = ex.Message;
            }
            finally
            {
                // Rebinding in finally lets a table created by a partial import appear in the list
                // too.
                BindLogList();
                panel1.Enabled = true;
                this.UseWaitCursor = false;
                this.toolStripProgressBar1.Visible = false;
            }
        }
        /// <summary>
        /// 单引号转义
        /// </summary>
        private static string QuoteText(string value)
        {
            // Doubling each single quote lets a value sit inside a '...' SQL literal. For example,
            // "it's" becomes "it''s".
            return value.Replace("'", "''");
        }
        #endregion
        #region 选择文件
        /// <summary>
        /// 选择日志文件
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFile = new OpenFileDialog();
            openFile.Filter = "(*.log)|*.log|(*.txt)|*.txt";
            if (openFile.ShowDialog(this) == DialogResult.OK)
            {
                // InitialDirectory is empty unless set, and FileName is already a full path, so in
                // practice the box gets FileName.
                txtPath.Text = openFile.InitialDirectory + openFile.FileName;
            }
        }
        #endregion
        #region 删除数据表
        /// <summary>
        /// 删除表及日志
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            try
            {
                // The table dropped is the one currently selected in cbLogList, after a Yes in the
                // confirmation box.
                if (MessageBox.Show("确定删除?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    lblmsg.Text = "正在删除日志,请等待...";
                    btnDel.Enabled = false;
                    panel1.Enabled = false;
                    Application.DoEvents();
                    //清空库表
                    DB.Run("DROP TABLE IF EXISTS '" + QuoteText(Convert.ToString(cbLogList.SelectedValue)) + "'");
                    //清理碎片
                    DB.Run("VACUUM");
                    // VACUUM rebuilds the database file to reclaim the dropped table's space. The
                    // list is then rebound and the text cleared so the dropped name does not stay
                    // shown.
                    BindLogList();
                    this.cbLogList.Text = "";
                }
            }
            catch (System.Exception ex) 
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                panel1.Enabled = true;
                btnDel.Enabled = true;
                lblmsg.Text = "操作完毕！";
            }
        }
        #endregion
        #region 常规统计方法
        /// <summary>
        /// 分类统计
        /// </summary>
        private void 分类统计ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string resultStr = "";
            try
            {
                setStateMsg(false, "分类统计中...请等待...");
                // Statistics results are unpaged, so the pager is hidden. btnQuery_Click shows it
                // again.
                pagerControl1.Visible = false;
                // Counts rows per visitor category under the current filters, largest count first.
                string sql = string.Format("select bot as '来访者',count(bot) as '来访次数' from '" + QuoteText(Convert.ToString(cbLogList.SelectedValue)) + "' " + GetWhere("") + " GROUP BY bot order by count(bot) desc ");
                DataTable dt = DB.GetDataList(sql).Tables[0];
                if (dt.Rows.Count == 0)
                {
                    lblmsg.Text = "无数据!";
                    dgvInfo.DataSource = null;
                    dgvInfo.Refresh();
                    return;
                }
                dgvInfo.DataSource = dt;
                // DataTable.Compute sums the count column over all rows. For example, group counts
                // 120 and 30 give 150.
                resultStr = "总共" + dt.Rows.Count + "个类别，访问次数汇总：" + dt.Compute("sum(来访次数)", "");
            }
            catch (System.Exception ex) 
            {
                MessageBox .Show (ex.Message);
            }
            finally
            {
                // finally always re-enables the tab control. On the empty-result return, though,
                // the status text still ends with an empty summary.
                setStateMsg(true, "分类统计完毕,"+resultStr);
            }
        }
        /// <summary>
        /// 设置状态显示
        /// </summary>
        /// <param name="btnFlag">访问状态</param>
        /// <param name="msgStr">消息字符串</param>
        private void setStateMsg(bool btnFlag, string msgStr)
        {
            // Disabling tabControl1 blocks the filter and import controls while a statistics query
            // runs. DoEvents makes the change show before the query blocks.
            tabControl1.Enabled = btnFlag;
            lblmsg.Text = msgStr;
            Application.DoEvents();
        }
        /// <summary>
        /// URL分类统计 
        /// </summary>
        private void uRL分组统计ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string resultStr = "";
            try
            {
                setStateMsg(false, "URL分组统计中...请等待...");
                pagerControl1.Visible = false;
                // Groups by category and URL together, so the same URL appears once for each
                // category that requested it. Writing the SQL to txtSQL lets the custom-SQL button
                // rerun it.
                string sql = string.Format("select \"cs-uri-stem\" as '网址',bot as '来访者',count(\"cs-uri-stem\") as '来访次数' from '" + QuoteText(Convert.ToString(cbLogList.SelectedValue)) + "' " + GetWhere(" ") + " GROUP BY bot,\"cs-uri-stem\" order by count(bot) desc ");
                txtSQL.Text = sql;
                DataTable dt = DB.GetDataList(sql).Tables[0];
                if (dt.Rows.Count == 0)
                {
                    lblmsg.Text = "无数据!";
                    dgvInfo.DataSource = null;
                    dgvInfo.Refresh();
                    return;
                }
                dgvInfo.DataSource = dt;
                resultStr = "受访资源" + dt.Rows.Count + "个，访问次数：" + dt.Compute("sum(来访次数)", "") + "次";
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                setStateMsg(true, "URL分组统计完毕,"+resultStr);
            }
        }
        /// <summary>
        /// 状态码统计
        /// </summary>
        private void 状态码统计ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string statusStr = "";
            try
            {
                setStateMsg(false, "状态码统计中...请等待...");
                pagerControl1.Visible = false;
                // The three status fields are joined with spaces, as in the regular query. For
                // example, "404 0 2" makes one group.
                string tempSQL = "\"sc-status\"||' '||\"sc-substatus\"||' '||\"sc-win32-status\"";
                // The 说明 literal is a placeholder column, overwritten per row below with the
                // looked-up text.
                string sql = string.Format(@"select {2} '状态码',count({2}) '次数', '说明' as '描述说明'  from '{0}' {1} GROUP BY {2} order by {2} asc  ",QuoteText(Convert.ToString(cbLogList.SelectedValue)) ,this.GetWhere(""),tempSQL);
                DataTable dt = DB.GetDataList(sql).Tables[0];
                string[] codes;
                string resultStr = ""; //最终结果
                // DataTable.Select works on this in-memory copy of httpCode, whose second column
                // ([1]) holds the description text.
                DataTable httpTable = DB.GetDataList("select * from httpCode").Tables[0];
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    string codeStr = dt.Rows[j]["状态码"].ToString();
                    DataRow[] dr;
                    codes = codeStr.Split(' ');

                    // Only values that split into exactly three parts get a description; others
                    // keep the placeholder. For "404 0 2" the text is the description of 404
                    // followed by the description of 2 in brackets, and each missing code shows as
                    // that code plus 未知.
                    if (codes.Length == 3)
                    {
                        dr = httpTable.Select("httpCode=" + codes[0]);
                        if (dr.Length == 0)
                        { resultStr =codes[0] + "未知"; }
                        else
                        {
                            resultStr = dr[0][1].ToString();
                        }
                        dr = httpTable.Select("httpCode=" + codes[2]);
                        if (dr.Length == 0)
                        {
                            resultStr = resultStr + "[" + codes[2] + "未知]";
                        }
                        else
                        {
                            resultStr = resultStr + "[" + dr[0][1] + "]";
                        }
                        dt.Rows[j]["描述说明"] = resultStr;
                    }
                }
                // The lookup loop runs first, but it does nothing on an empty table, so this check
                // still catches the no-data case.
                if (dt.Rows.Count == 0)
                {
                    lblmsg.Text = "无数据!";
                    dgvInfo.DataSource = null;
                    dgvInfo.Refresh();
                    return;
                }
                dgvInfo.DataSource = dt;
                statusStr = "总共出现" + dt.Rows.Count + "种状态";
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                setStateMsg(true, "状态码统计完毕,"+statusStr);
            }
        }
        /// <summary>
        /// IP分类
        /// </summary>
        private void iP分类汇总ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string resultStr = "";
            try
            {
                setStateMsg(false, "iP分类汇总中...请等待...");
                pagerControl1.Visible = false;
                // Grouping by IP with a bare User-Agent column makes SQLite take the User-Agent
                // from one row of each group, so an IP seen with several agents shows only one.
                string sql = string.Format("select \"c-ip\" as '来访者IP' ,count(\"c-ip\") as '次数',\"cs(User-Agent)\" as '描述说明' from '" + QuoteText(Convert.ToString(cbLogList.SelectedValue)) + "' " + GetWhere("") + " GROUP BY \"c-ip\" order by count(\"c-ip\") desc ");
                DataTable dt = DB.GetDataList(sql).Tables[0];
                if (dt.Rows.Count == 0)
                {
                    lblmsg.Text = "无数据!";
                    dgvInfo.DataSource = null;
                    dgvInfo.Refresh();
                    return;
                }
                dgvInfo.DataSource = dt;
                resultStr = "总共IP数：" + dt.Rows.Count + "个，访问次数汇总：" + dt.Compute("sum(次数)", "");
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                 setStateMsg(true, "IP分类汇总完毕."+resultStr);
            }
        }
        /// <summary>
        /// 点击后显示该IP访问信息
        /// </summary>
        private void 查询访客IPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridView.HitTestInfo hit;
                // startPosition is in screen coordinates, so it is converted to grid client
                // coordinates before the hit test.
                Point pClient = this.dgvInfo.PointToClient(this.startPosition);
                hit = this.dgvInfo.HitTest(pClient.X, pClient.Y);
                // The cell name 来访者IP exists only in grids from the regular query. In other grids,
                // or when the point is on no row (RowIndex -1), this throws into the empty catch
                // and nothing happens.
                txtIP.Text = dgvInfo.Rows[hit.RowIndex].Cells["来访者IP"].Value.ToString();
                // Calling the query handler directly reruns the regular query with the new IP
                // filter and the rest of the current filters.
                btnQuery_Click(sender, e);
            }
            catch (System.Exception) 
            {
            }
            
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Only the text filters are cleared. The category, resource, status and match-mode
            // choices keep their current state.
            txtIP.Text =txtSQL.Text = txtUrl.Text ="";

        }
        /// <summary>
        /// 在百度中搜索URL
        /// </summary>
        private void 在百度中搜索URLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridView.HitTestInfo hit;
                Point pClient = this.dgvInfo.PointToClient(this.startPosition);
                hit = this.dgvInfo.HitTest(pClient.X, pClient.Y);
                System.Diagnostics.Process.Start("http://www.baidu.com/baidu?word=" + Uri.EscapeDataString("http://" + this.txtWebSiteURL.Text.Replace("http://", "") + dgvInfo.Rows[hit.RowIndex].Cells["网址"].Value));
            }
            catch (System.Exception) { }
           
        }
        /// <summary>
        /// 验证该IP是否存在
        /// </summary>
        private void 验证访客IPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridView.HitTestInfo hit;
                Point pClient = this.dgvInfo.PointToClient(this.startPosition);
                hit = this.dgvInfo.HitTest(pClient.X, pClient.Y);
                // The IP from the row under the saved point is appended unescaped to a public IP
                // lookup page, which opens in the default browser.
                System.Diagnostics.Process.Start("http://www.ip138.com/ips138.asp?ip=" + dgvInfo.Rows[hit.RowIndex].Cells["来访者IP"].Value);
            }
            catch (System.Exception) { }
        }


        /// <summary>
        /// 在浏览器中打开
        /// </summary>
        private void 在浏览器中打开ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
            DataGridView.HitTestInfo hit;
            Point pClient = this.dgvInfo.PointToClient(this.startPosition);
            hit = this.dgvInfo.HitTest(pClient.X, pClient.Y);
            // The path from the 网址 cell is appended directly to the domain, so it must begin with
            // "/" to form a valid URL.
            System.Diagnostics.Process.Start("http://" + this.txtWebSiteURL.Text.Replace("http://", "") +dgvInfo.Rows[hit.RowIndex].Cells["网址"].Value.ToString());
            }
            catch (System.Exception) { }
        }
        #endregion
        #region 右键菜单
        /// <summary>
        /// 记录右键
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Saving the cursor here fixes the hit-test point to where the menu was opened.
            this.startPosition = System.Windows.Forms.Cursor.Position;
        }
        /// <summary>
        /// 选中行再弹菜单
        /// </summary>
        private void dgvInfo_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header rows have RowIndex -1, so a right-click on a header does not open the row
            // menu.
            if (e.Button ==MouseButtons.Right &&  e.RowIndex>=0)
            {
                // A right-click on an unselected row replaces the selection with that row, so the
                // menu acts on the row under the cursor.
                if (!dgvInfo.Rows[e.RowIndex].Selected)
                {
                    dgvInfo.ClearSelection();
                    dgvInfo.Rows[e.RowIndex].Selected = true;
                }
                if (dgvInfo.SelectedRows.Count == 1)
                {
                    // Moving the current cell also moves the grid's focus marker to the clicked
                    // cell.
                    dgvInfo.CurrentCell = dgvInfo.Rows[e.RowIndex].Cells[e.ColumnIndex];
                }
                // Showing the menu here triggers contextMenuStrip1_Opening, which saves the cursor
                // position that the menu items hit-test.
                contextMenuStrip1.Show(Control.MousePosition.X, Control.MousePosition.Y);  
            }           
        }
        #endregion
        /// <summary>
        /// 执行自定义SQL
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs txtSQL as entered, or as last written by a query or the URL statistics,
                // starting from page 1. LoadData still requires a selected log table.
                if (txtSQL.Text == "")
                {
                    return;
                }
                this.pagerControl1.PageIndex = 1;
                LoadData();
            }
            catch (System.Exception ex) 
            {
                MessageBox .Show (ex.Message);
            }
        }
        /// <summary>
        /// 弹出统计菜单
        /// </summary>
        private void btnMenu_MouseDown(object sender, MouseEventArgs e)
        {
            // The point is the mouse position within the button, so the statistics menu opens
            // where the button was pressed.
            contextMenuStrip2.Show(((Button)sender), new Point(e.X, e.Y));
        }

        private void 时间段统计ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string resultStr = "";
            try
            {
                setStateMsg(false, "时间段统计中...请等待...");
                pagerControl1.Visible = false;
                DataTable dt = new DataTable();//访问者统计表
                DataTable dt2 = new DataTable();//时间统计[结果表]
                string sql = "";
                // Result columns are the time slot, one column per spot category name in
                // spot-table order, then a total, all typed as strings.
                dt2.Columns.Add("时间段", Type.GetType("System.String"));//建列
                for (int i = 0; i < _spotTable.Tables[0].Rows.Count; i++)
                {
                    dt2.Columns.Add(_spotTable.Tables[0].Rows[i]["name"].ToString(),Type.GetType("System.String"));
                }
                dt2.Columns.Add("汇总", Type.GetType("System.String"));
                // One grouped query runs per hour, 24 in all. For example, i=9 filters
                // substr(time,1,2)='09' and labels the row "09~10"; i=23 gives "23~24".
                for (int i = 0; i <= 23; i++)
                {
                    sql = string.Format("select count(*) ,bot from  '{0}' " + GetWhere(" and substr(time,1,2)='" + i.ToString("d2") + "'") + "   GROUP BY bot;",QuoteText(Convert.ToString(cbLogList.SelectedValue)));
                    dt = DB.GetDataList(sql).Tables[0];
                    DataRow dr = dt2.NewRow();
                    long sum = 0;
                    dr[0] = i.ToString("d2") + "~" + (i + 1).ToString("d2");
                    for (int j = 0; j < dt2.Columns.Count; j++)
                    {
                        // Counts are matched to columns by bot name, so categories not in the spot
                        // table, such as the fallback label, appear in no column and are left out
                        // of the total.
                        DataRow[] drs = dt.Select(" bot='" + dt2.Columns[j] + "'");
                        // Column 0 (the time slot) is skipped. The total column is also visited,
                        // finds no bot of that name, adds 0, and is then overwritten with the sum
                        // below.
                        if (j != 0 && j != dt2.Columns.Count) //跳过当前时间项
                        {
                            if (drs.Length != 0)
                            {
                                dr[j] = drs[0][0];
                            }
                            else
                            {
                                dr[j] = 0;
                            }
                            sum += Convert.ToInt64(dr[j]);
                        }
                    }
                    // The last column gets the sum of the category counts for this hour. For
                    // example, counts 5 and 7 give "12".
                    dr[dt2.Columns.Count - 1] = sum.ToString();
                    dt2.Rows.Add(dr);
                }
                if (dt2.Rows.Count == 0)
                {
                    lblmsg.Text = "无数据!";
                    dgvInfo.DataSource = null;
                    dgvInfo.Refresh();
                    return;
                }
                dgvInfo.DataSource = dt2;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // resultStr is never assigned in this handler, so the status ends with just the
                // completion text.
                setStateMsg(true, "时间段统计完毕,"+resultStr);
            }
        }

        /// <summary>
        /// 脚本信息
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the project's web page in the default browser.
            System.Diagnostics.Process.Start("http://www.logviewer.example?islog1.1");
        }
    }
}
