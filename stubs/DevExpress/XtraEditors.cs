// 替身（stand-in）：代替商业界面控件库 DevExpress XtraEditors 中用到的两个类，此处无该产品。
// SplitContainerControl 就是 SplitContainer；RepositoryItemCheckEdit 只表示 BarEditItem 用复选框编辑。
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class SplitContainerControl : SplitContainer { }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCheckEdit { }
}
