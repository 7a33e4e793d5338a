// 替身（stand-in）：代替商业界面控件库 DevExpress XtraBars 的工具栏项，此处无该产品。
// 每个工具栏项是一个普通的 ToolStripButton：点击时引发 ItemClick；BarEditItem 显示为复选框。
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item) { Item = item; }
        public BarItem Item { get; private set; }
    }

    public class BarItem : ToolStripButton
    {
        public string Caption { get { return Text; } set { Text = value; } }

        public event ItemClickEventHandler ItemClick;

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (ItemClick != null) ItemClick(this, new ItemClickEventArgs(this));
        }
    }

    public class BarButtonItem : BarItem { }

    /// <summary>只显示文字的项（不画按钮底色）。</summary>
    public class BarStaticItem : BarItem
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(Point.Empty, Size), ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
        }
    }

    /// <summary>带编辑器的项；这里只有复选框编辑器 RepositoryItemCheckEdit，EditValue 为 bool。</summary>
    public class BarEditItem : BarItem
    {
        public BarEditItem()
        {
            CheckOnClick = true;
            DrawCheck();
        }

        public RepositoryItemCheckEdit Edit { get; set; }

        public object EditValue
        {
            get { return Checked; }
            // EditValue here holds only the checked state, so each value goes through
            // Convert.ToBoolean: null gives false, and text other than "True" or "False" throws.
            // DevExpress's BarEditItem keeps whatever object is assigned.
            set { Checked = Convert.ToBoolean(value); }
        }

        public event EventHandler EditValueChanged;

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            DrawCheck();
            if (EditValueChanged != null) EditValueChanged(this, e);
        }

        private void DrawCheck()
        {
            Bitmap bmp = new Bitmap(13, 13);
            using (Graphics g = Graphics.FromImage(bmp))
                ControlPaint.DrawCheckBox(g, 0, 0, 13, 13, ButtonState.Flat | (Checked ? ButtonState.Checked : ButtonState.Normal));
            Image = bmp;
        }
    }
}
