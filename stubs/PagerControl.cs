// 替代件(stand-in):原 TActionProject.PagerControl 分页控件不在本项目中，也无处可得。
// 这是按 Log.cs 的调用写的最小可用分页控件，只含窗体用到的成员。
using System;
using System.Windows.Forms;
namespace TActionProject
{
    /// <summary>
    /// A paging bar with a count label, first/previous/next/last links and a jump box; every move
    /// goes through GoPage, which ignores pages outside 1..PageCount or equal to PageIndex, else
    /// sets PageIndex and raises OnPageChanged, while DrawControl only stores the count and
    /// relabels.
    /// </summary>
    public class PagerControl : UserControl
    {
        public event EventHandler OnPageChanged;
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public int RecordCount { get; set; }
        public string JumpText { get { return btnJump.Text; } set { btnJump.Text = value; } }
        private readonly Label lblInfo = new Label();
        private readonly TextBox txtPage = new TextBox();
        private readonly Button btnJump = new Button();

        public PagerControl()
        {
            PageIndex = 1;
            PageSize = 20;
            FlowLayoutPanel flow = new FlowLayoutPanel();
            flow.Dock = DockStyle.Fill;
            lblInfo.AutoSize = true;
            lblInfo.Margin = new Padding(3, 8, 3, 0);
            flow.Controls.Add(lblInfo);
            AddLink(flow, "首页", delegate { GoPage(1); });
            AddLink(flow, "上一页", delegate { GoPage(PageIndex - 1); });
            AddLink(flow, "下一页", delegate { GoPage(PageIndex + 1); });
            AddLink(flow, "尾页", delegate { GoPage(PageCount); });
            txtPage.Name = "txtPage";
            txtPage.Width = 40;
            flow.Controls.Add(txtPage);
            btnJump.Name = "btnJump";
            btnJump.AutoSize = true;
            btnJump.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnJump.Click += delegate
            {
                int page;
                if (int.TryParse(txtPage.Text.Trim(), out page))
                {
                    GoPage(page);
                }
            };
            flow.Controls.Add(btnJump);
            Controls.Add(flow);
        }

        private int PageCount
        {
            get { return Math.Max(1, (RecordCount + PageSize - 1) / PageSize); }
        }

        private void AddLink(FlowLayoutPanel flow, string text, LinkLabelLinkClickedEventHandler click)
        {
            LinkLabel link = new LinkLabel();
            link.Name = text;
            link.Text = text;
            link.AutoSize = true;
            link.Margin = lblInfo.Margin;
            link.LinkClicked += click;
            flow.Controls.Add(link);
        }

        /// <summary>
        /// 转到某页:超出范围或即当前页则不动
        /// </summary>
        private void GoPage(int page)
        {
            if (page < 1 || page > PageCount || page == PageIndex)
            {
                return;
            }
            PageIndex = page;
            if (OnPageChanged != null)
            {
                OnPageChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 按记录总数绘出分页信息
        /// </summary>
        public void DrawControl(int count)
        {
            RecordCount = count;
            lblInfo.Text = string.Format("共{0}条记录  共{1}页  当前第{2}页", count, PageCount, PageIndex);
        }
    }
}
