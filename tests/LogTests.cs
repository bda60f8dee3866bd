/*
 * Drives the Log window end to end under xUnit: each test gets a fresh temp folder as current
 * directory, a database from DB.CreateDataBase and a shown TestLog, all removed in Dispose.
 * Controls are found by Name, private fields and protected On methods reached by reflection, and
 * most tests import a generated 45-line IIS log before checking the status label, the grid's
 * DataTable, the pager's RecordCount or DB queries. Parallel runs are off since each test sets the
 * process-wide current directory.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TActionProject;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace iisLog.Tests
{
    /// <summary>
    /// Each test: a fresh folder with Data.bin made as Program makes it, and the main window shown.
    /// </summary>
    public class LogTests : IDisposable
    {
        /// <summary>
        /// Exposes LogImportDb so tests can import without clicking btnGet.
        /// </summary>
        class TestLog : Log
        {
            public void Import() { LogImportDb(); }
        }

        /// <summary>
        /// Matches private and protected instance members, for Log's fields and the protected On
        /// methods of LinkLabel and DataGridView.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        TestLog form;

        public LogTests()
        {
            // The folder becomes current before DB.CreateDataBase and before the form is built, so
            // both work in it; DoEvents lets the shown form handle pending messages before the
            // test acts.
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            DB.CreateDataBase();
            form = new TestLog();
            form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            // The form is disposed and the current directory moved away first, since Windows will
            // not delete a directory that is a process's current directory.
            form.Dispose();
            Environment.CurrentDirectory = Path.GetTempPath();
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Searches nested controls by Name and takes the first hit; an absent name throws
        /// IndexOutOfRangeException, a wrong type InvalidCastException.
        /// </summary>
        T C<T>(string name) where T : Control { return (T)form.Controls.Find(name, true)[0]; }
        /// <summary>
        /// Looks the field up on Log, not TestLog, because a private base-class field is not found
        /// through the derived type.
        /// </summary>
        T Field<T>(string name) { return (T)typeof(Log).GetField(name, Private).GetValue(form); }
        string Status { get { return C<StatusStrip>("statusStrip1").Items["lblmsg"].Text; } }
        DataTable Grid { get { return (DataTable)C<DataGridView>("dgvInfo").DataSource; } }
        PagerControl Pager { get { return C<PagerControl>("pagerControl1"); } }
        List<string> Logs { get { return ((DataTable)C<ComboBox>("cbLogList").DataSource).Rows.Cast<DataRow>().Select(r => (string)r[0]).ToList(); } }

        /// <summary>45 data lines: three odd ones, then 42 alike.</summary>
        string WriteLog()
        {
            // Twelve values per line, matching #Fields; the three distinct lines carry a query
            // string, a 404 and an unknown 999 status, each with its own IP and agent, and the 42
            // copies bring the total to 45, three pages of 20, 20 and 5.
            var lines = new List<string>
            {
                "#Software: Microsoft Internet Information Services 7.5",
                "#Fields: date time s-ip cs-method cs-uri-stem cs-uri-query s-port c-ip cs(User-Agent) sc-status sc-substatus sc-win32-status",
                "2026-12-01 00:10:00 127.0.0.9 GET /a.html q=1 80 127.0.0.1 Mozilla/5.0+(compatible;+Baiduspider-image/2.0) 200 0 0",
                "2026-12-01 01:10:00 127.0.0.9 GET /b.jpg - 80 127.0.0.2 Mozilla/5.0+(compatible;+Baiduspider/2.0) 404 0 2",
                "2026-12-01 01:20:00 127.0.0.9 GET /a.html - 80 127.0.0.3 Mozilla/5.0+(Windows+NT+10.0) 999 0 0",
            };
            // i runs 4..45, so 42 lines whose ids, as the tests expect, equal i.
            for (int i = 4; i <= 45; i++)
            {
                lines.Add("2026-12-01 02:00:00 127.0.0.9 GET /c.html - 80 127.0.0.4 Googlebot/2.1 200 0 64");
            }
            string path = Path.Combine(dir, "u_ex1.log");
            File.WriteAllLines(path, lines);
            return path;
        }

        void Import(string path = null)
        {
            C<TextBox>("txtPath").Text = path ?? WriteLog();
            form.Import();
        }

        void Stat(string item)
        {
            // The statistics menu is a private field, so its item is found by Name and clicked.
            Field<ContextMenuStrip>("contextMenuStrip2").Items[item].PerformClick();
        }

        void Click(string link)
        {
            // AddLink names each link after its text; LinkLabel raises LinkClicked only from its
            // protected OnLinkClicked, invoked here with the first link.
            var label = (LinkLabel)Pager.Controls.Find(link, true)[0];
            typeof(LinkLabel).GetMethod("OnLinkClicked", Private).Invoke(label, new object[] { new LinkLabelLinkClickedEventArgs(label.Links[0]) });
        }

        int Query()
        {
            C<Button>("btnQuery").PerformClick();
            // RecordCount is the total matched, not the rows on the page; an unbound grid means
            // nothing matched.
            return Grid == null ? 0 : Pager.RecordCount;
        }

        /// <summary>
        /// Ids follow file order, so a page's first id shows the page: 1, 21 or 41 at 20 rows a
        /// page.
        /// </summary>
        long FirstId { get { return Convert.ToInt64(Grid.Rows[0]["编号"]); } }

        [Fact]
        public void StartFillsTheFilters()
        {
            Import();
            // A new form after the import, so the assertions see what startup loads, including the
            // imported log in the list.
            form.Dispose();
            form = new TestLog();
            form.Show();
            var spots = C<CheckedListBox>("cbSpotList");
            Assert.Equal(10, spots.CheckedItems.Count);
            Assert.Contains("Google蜘蛛", spots.Items.Cast<object>().Select(spots.GetItemText));
            var sources = C<CheckedListBox>("cblistSource");
            Assert.Equal(new[] { ".jpg", ".png", ".gif", ".js", ".css", ".swf", ".txt", ".ico", ".bmp" }, sources.CheckedItems.Cast<string>());
            Assert.Equal("全部", C<ComboBox>("cbStatus").Text);
            Assert.Equal(new[] { "u_ex1" }, Logs);
        }

        [Fact]
        public void ImportButtonLoadsTheLog()
        {
            C<TabControl>("tabControl1").SelectedIndex = 1;
            // Only this test imports through btnGet; the count checks that all 45 rows got fromto
            // and createdate.
            C<TextBox>("txtPath").Text = WriteLog();
            C<Button>("btnGet").PerformClick();
            Assert.Equal("处理完毕.", Status);
            Assert.Contains("u_ex1", Logs);
            Assert.Equal("45", DB.ExecuteScalar("select count(*) from u_ex1 where fromto='u_ex1' and createdate is not null"));
        }

        [Fact]
        public void ImportRules()
        {
            Import();
            // The first four rows trace the import rules: a query other than '-' is appended to
            // the stem after '?', and bot comes from the agent, Baiduspider-image as 百度图片 ahead of
            // plain Baiduspider, a browser agent as 用户.
            DataTable rows = DB.GetDataList("select \"cs-uri-stem\", bot from u_ex1 order by id limit 4").Tables[0];
            Assert.Equal(new[] { "/a.html?q=1", "/b.jpg", "/a.html", "/c.html" }, rows.Rows.Cast<DataRow>().Select(r => (string)r[0]));
            Assert.Equal(new[] { "百度图片", "百度蜘蛛", "用户", "Google蜘蛛" }, rows.Rows.Cast<DataRow>().Select(r => (string)r[1]));

            Import(Path.Combine(dir, "u_ex1.log"));
            Assert.Equal("该数据已存在!不用重复导入。", Status);
            Assert.Equal("45", DB.ExecuteScalar("select count(*) from u_ex1"));

            C<StatusStrip>("statusStrip1").Items["lblmsg"].Text = "";
            Import("");
            Assert.Equal("", Status);

            var debug = new StringWriter();
            var listener = new System.Diagnostics.TextWriterTraceListener(debug);
            System.Diagnostics.Debug.Listeners.Add(listener);
            // A new name keeps the duplicate check out of the way; the file holds two header
            // lines, one good row and a row of three values, which should fail the insert and put
            // "values for" in Debug output.
            string cut = Path.Combine(dir, "u_ex2.log");
            File.WriteAllLines(cut, File.ReadLines(Path.Combine(dir, "u_ex1.log")).Take(3).Concat(new[] { "2026-12-01 03:00:00 127.0.0.9" }));
            Import(cut);
            System.Diagnostics.Debug.Listeners.Remove(listener);
            Assert.Equal("插入数据库出错!", Status);
            Assert.Contains("values for", debug.ToString());
        }

        [Fact]
        public void RegularQueryShowsTheFirstPage()
        {
            Import();
            // 45 rows in all, 20 on the first page, and the generated SQL is left in txtSQL.
            Assert.Equal(45, Query());
            Assert.StartsWith("SELECT id AS '编号'", C<TextBox>("txtSQL").Text);
            Assert.Equal(20, Grid.Rows.Count);
            Assert.Equal("127.0.0.1", Grid.Rows[0]["来访者IP"]);
        }

        [Fact]
        public void QueryFilters()
        {
            Import();
            // Default URL matching is by substring, hitting rows one and three; with radioButton2
            // it is exact, and row one drops out because its stored URL is /a.html?q=1.
            C<TextBox>("txtUrl").Text = "a.html";
            Assert.Equal(2, Query());
            C<RadioButton>("radioButton2").Checked = true;
            C<TextBox>("txtUrl").Text = "/a.html";
            Assert.Equal(1, Query());
            C<TextBox>("txtUrl").Text = "";

            C<ComboBox>("cbStatus").Text = "404";
            Assert.Equal(1, Query());
            C<ComboBox>("cbStatus").Text = "全部";

            C<TextBox>("txtIP").Text = "127.0.0.2";
            Assert.Equal(1, Query());
            C<TextBox>("txtIP").Text = "";

            // Filters accumulate from here: dropping Google蜘蛛 leaves the three odd rows, and
            // unchecking the first extension, .jpg, also drops /b.jpg.
            var spots = C<CheckedListBox>("cbSpotList");
            spots.SetItemChecked(spots.Items.Cast<object>().Select(spots.GetItemText).ToList().IndexOf("Google蜘蛛"), false);
            Assert.Equal(3, Query());
            C<CheckedListBox>("cblistSource").SetItemChecked(0, false);
            Assert.Equal(2, Query());

            C<TextBox>("txtIP").Text = "127.0.0.99";
            Assert.Equal(0, Query());
        }

        [Fact]
        public void PagerMovesBetweenPages()
        {
            Import();
            Query();
            // Next gives ids from 21, last gives 41 with five rows; next on the last page and
            // previous on the first are ignored by GoPage.
            Click("下一页");
            Assert.Equal(21, FirstId);
            Click("尾页");
            Assert.Equal(41, FirstId);
            Assert.Equal(5, Grid.Rows.Count);
            Click("下一页");
            Assert.Equal(41, FirstId);
            Click("首页");
            Assert.Equal(1, FirstId);
            Click("上一页");
            Assert.Equal(1, FirstId);

            var page = (TextBox)Pager.Controls.Find("txtPage", true)[0];
            var go = (Button)Pager.Controls.Find("btnJump", true)[0];
            // Page 2 jumps; 9 is beyond the three pages and x fails to parse, so both stay on page
            // 2.
            page.Text = "2";
            go.PerformClick();
            Assert.Equal(21, FirstId);
            page.Text = "9";
            go.PerformClick();
            page.Text = "x";
            go.PerformClick();
            Assert.Equal(21, FirstId);

            // button6 reruns the SQL in txtSQL from page 1, and a new Query also restarts at page
            // 1.
            C<Button>("button6").PerformClick();
            Assert.Equal(1, FirstId);
            Click("下一页");
            Query();
            Assert.Equal(1, FirstId);
        }

        [Fact]
        public void CustomSqlRunsWithPaging()
        {
            Import();
            // Custom SQL is paged too: 42 Google rows counted, 20 shown, the first being id 4.
            C<TextBox>("txtSQL").Text = "select id as '编号' from u_ex1 where bot='Google蜘蛛'";
            C<Button>("button6").PerformClick();
            Assert.Equal(20, Grid.Rows.Count);
            Assert.Equal(4, FirstId);
            Assert.Equal(42, Pager.RecordCount);

            C<TextBox>("txtSQL").Text = "select * from u_ex1 where bot='none'";
            C<Button>("button6").PerformClick();
            Assert.Equal("无数据!", Status);
            Assert.Null(Grid);

            Query();
            C<TextBox>("txtSQL").Text = "";
            C<Button>("button6").PerformClick();
            Assert.Equal(20, Grid.Rows.Count);
        }

        [Fact]
        public void ResetEmptiesUrlIpAndSql()
        {
            C<TextBox>("txtUrl").Text = "a";
            C<TextBox>("txtIP").Text = "b";
            C<TextBox>("txtSQL").Text = "c";
            C<Button>("button2").PerformClick();
            Assert.Equal("", C<TextBox>("txtUrl").Text + C<TextBox>("txtIP").Text + C<TextBox>("txtSQL").Text);
        }

        [Fact]
        public void CategoryStatistics()
        {
            Import();
            // Four bot categories over 45 hits, Google蜘蛛 first; counts arrive as Int64, hence 42L.
            Stat("分类统计ToolStripMenuItem");
            Assert.Equal(4, Grid.Rows.Count);
            Assert.Equal("Google蜘蛛", Grid.Rows[0]["来访者"]);
            Assert.Equal(42L, Grid.Rows[0]["来访次数"]);
            Assert.Equal("分类统计完毕,总共4个类别，访问次数汇总：45", Status);
        }

        [Fact]
        public void UrlStatistics()
        {
            Import();
            // Four distinct URLs, since /a.html?q=1 and /a.html count apart.
            Stat("uRL分组统计ToolStripMenuItem");
            Assert.Equal(4, Grid.Rows.Count);
            Assert.Equal("/c.html", Grid.Rows[0]["网址"]);
            Assert.Equal(42L, Grid.Rows[0]["来访次数"]);
            Assert.Equal("URL分组统计完毕,受访资源4个，访问次数：45次", Status);
        }

        [Fact]
        public void StatusStatisticsDescribeEachCode()
        {
            Import();
            Stat("状态码统计ToolStripMenuItem");
            // Keys join status, substatus and win32 status; the status picks the main text and the
            // win32 code the bracketed one, an unknown value echoed before 未知.
            var described = Grid.Rows.Cast<DataRow>().ToDictionary(r => (string)r["状态码"], r => (string)r["描述说明"]);
            Assert.Equal("可以访问[正常]", described["200 0 0"]);
            Assert.Equal("可以访问[网络不好，访问不完整]", described["200 0 64"]);
            Assert.Equal("页面不存在[2未知]", described["404 0 2"]);
            Assert.Equal("999未知[正常]", described["999 0 0"]);
            Assert.Equal("状态码统计完毕,总共出现4种状态", Status);
        }

        [Fact]
        public void IpStatistics()
        {
            Import();
            Stat("iP分类汇总ToolStripMenuItem");
            Assert.Equal(4, Grid.Rows.Count);
            Assert.Equal("127.0.0.4", Grid.Rows[0]["来访者IP"]);
            Assert.Equal(42L, Grid.Rows[0]["次数"]);
            Assert.Equal("IP分类汇总完毕.总共IP数：4个，访问次数汇总：45", Status);
        }

        [Fact]
        public void HourStatistics()
        {
            Import();
            // One row per hour with string values: the 00:10 line gives 百度图片 1, the 01:10 and
            // 01:20 lines total 2, and the 02:00 lines fill Google蜘蛛 with 42.
            Stat("时间段统计ToolStripMenuItem");
            Assert.Equal(24, Grid.Rows.Count);
            Assert.Equal("00~01", Grid.Rows[0]["时间段"]);
            Assert.Equal("1", Grid.Rows[0]["百度图片"]);
            Assert.Equal("2", Grid.Rows[1]["汇总"]);
            Assert.Equal("42", Grid.Rows[2]["Google蜘蛛"]);
            Assert.Equal("0", Grid.Rows[23]["汇总"]);
        }

        [Fact]
        public void RowMenuQueriesTheVisitorIp()
        {
            Import();
            Query();
            var grid = C<DataGridView>("dgvInfo");
            // A right mouse-down on row 1 should select it; the cursor is moved over the same
            // cell.
            Rectangle cell = grid.GetCellDisplayRectangle(0, 1, false);
            Cursor.Position = grid.PointToScreen(new Point(cell.X + 5, cell.Y + 5));
            typeof(DataGridView).GetMethod("OnCellMouseDown", Private).Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(0, 1, 5, 5, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)) });
            Assert.True(grid.Rows[1].Selected);
            // The menu copies the row's IP into txtIP and queries, matching one row.
            grid.ContextMenuStrip.Items["查询访客IPToolStripMenuItem"].PerformClick();
            grid.ContextMenuStrip.Close();
            Assert.Equal("127.0.0.2", C<TextBox>("txtIP").Text);
            Assert.Equal(1, Pager.RecordCount);
        }

        [Fact]
        public void DeleteDropsTheChosenLog()
        {
            // An apostrophe in the name makes the log o'neil, which the final SQL check quotes by
            // doubling it.
            string path = Path.Combine(dir, "o'neil.log");
            File.Move(WriteLog(), path);
            // btnDel blocks in a modal confirmation; ticks still run in its message loop and
            // answer any form other than the main one with Yes, which closes it.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                if (box != null)
                {
                    box.DialogResult = DialogResult.Yes;
                }
            };
            timer.Start();
            Import(path);
            Assert.Equal(45, Query());
            Stat("分类统计ToolStripMenuItem");
            Assert.Equal(4, Grid.Rows.Count);
            C<Button>("btnDel").PerformClick();
            timer.Dispose();
            Assert.Empty(Logs);
            Assert.Equal("0", DB.ExecuteScalar("select count(*) from sqlite_master where name='o''neil'"));
        }
    }
}
