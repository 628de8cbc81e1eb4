/*
 * Keeps one WaitForm in a static field, shown modelessly on the caller's thread. CreateWaitFormEX
 * opens it or reuses a live one, SetWaitFormCaption updates the busy text and pumps messages so
 * the form repaints, and SetWaitFormCaptionEX finishes with a final message or a close.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZMM100UPTOOL.classes
{
    /// <summary>
    /// 等待窗口服务:窗口在调用者的UI线程中显示,每次更新后用Application.DoEvents()刷新
    /// </summary>
    public static class WaitFormService
    {
        private static WaitForm waitForm;
        /// <summary>
        /// 最近一次的最终消息
        /// </summary>
        public static string LastMessage = "";

        /// <summary>
        /// 打开等待窗口(已打开则复用)
        /// </summary>
        public static void CreateWaitFormEX(Size size, Point location, Control owner, string caption, string text)
        {
            if (waitForm == null || waitForm.IsDisposed)
            {
                waitForm = new WaitForm();
                // An empty size centres the form on screen; otherwise it is centred in the
                // rectangle at location, e.g. a 400x160 form with size 800x600 at (100,50) lands
                // at (300,270).
                if (size.IsEmpty)
                    waitForm.StartPosition = FormStartPosition.CenterScreen;
                else
                    waitForm.Location = new Point(location.X + (size.Width - waitForm.Width) / 2, location.Y + (size.Height - waitForm.Height) / 2);
                waitForm.Show(owner);
            }
            SetWaitFormCaption(caption, text);
        }

        public static void SetWaitFormCaption(string caption, string text)
        {
            if (waitForm == null || waitForm.IsDisposed) return;
            waitForm.SetWait(caption, text);
            Application.DoEvents();
        }

        /// <summary>
        /// mode 1:显示最终消息,由用户关闭;mode 2:关闭窗口
        /// </summary>
        public static void SetWaitFormCaptionEX(string caption, string text, int mode)
        {
            // Recorded even when no form is open, so callers can read the outcome afterwards.
            LastMessage = text;
            if (waitForm == null || waitForm.IsDisposed) return;
            if (mode == 1)
                waitForm.SetFinal(caption, text);
            else if (mode == 2)
                waitForm.Close();
        }
    }
}
