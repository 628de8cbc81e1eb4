using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ZMM100UPTOOL.classes
{
    /// <summary>
    /// 等待窗口服务:窗口在独立的UI线程中运行,调用线程忙时也能刷新
    /// </summary>
    public static class WaitFormService
    {
        private static readonly object locker = new object();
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
            lock (locker)
            {
                if (Invoke(f => f.SetWait(caption, text))) return;
                ManualResetEvent shown = new ManualResetEvent(false);
                Thread t = new Thread(() =>
                {
                    WaitForm f = new WaitForm();
                    f.SetWait(caption, text);
                    if (size.IsEmpty)
                        f.StartPosition = FormStartPosition.CenterScreen;
                    else
                        f.Location = new Point(location.X + (size.Width - f.Width) / 2, location.Y + (size.Height - f.Height) / 2);
                    f.Shown += (s, e) => shown.Set();
                    f.FormClosed += (s, e) => { if (waitForm == f) waitForm = null; };
                    waitForm = f;
                    Application.Run(f);
                    shown.Set();
                });
                t.IsBackground = true;
                t.SetApartmentState(ApartmentState.STA);
                t.Start();
                shown.WaitOne(5000);
            }
        }

        public static void SetWaitFormCaption(string caption, string text)
        {
            lock (locker)
            {
                Invoke(f => f.SetWait(caption, text));
            }
        }

        /// <summary>
        /// mode 1:显示最终消息,由用户关闭;mode 2:关闭窗口
        /// </summary>
        public static void SetWaitFormCaptionEX(string caption, string text, int mode)
        {
            lock (locker)
            {
                LastMessage = text;
                if (mode == 1)
                    Invoke(f => f.SetFinal(caption, text));
                else if (mode == 2)
                    Invoke(f => f.Close());
            }
        }

        //在等待窗口线程中执行,窗口不存在返回false
        private static bool Invoke(Action<WaitForm> action)
        {
            WaitForm f = waitForm;
            if (f == null || f.IsDisposed || !f.IsHandleCreated) return false;
            try
            {
                f.Invoke(action, f);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
