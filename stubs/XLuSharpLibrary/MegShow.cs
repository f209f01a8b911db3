// Stand-in for the maker's XLuSharpLibrary (not available): the message box that frmdbclaer calls.
using System.Windows.Forms;

namespace XLuSharpLibrary.CommonFunction
{
    public static class MegShow
    {
        /// <summary>
        /// 显示提示框
        /// </summary>
        /// <param name="msg">提示内容</param>
        /// <param name="type">3:询问(是/否), 1:提示(确定)</param>
        /// <returns>用户点击的按钮</returns>
        public static DialogResult showmsbox(string msg, int type)
        {
            if (type == 3)
            {
                return MessageBox.Show(msg, "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            return MessageBox.Show(msg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
