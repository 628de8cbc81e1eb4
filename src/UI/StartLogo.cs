/*
 * Borderless, centred form with no taskbar entry whose Load initialises Language and shows its
 * "StartLogo" text; it also declares two ANSI, stdcall imports from md5Herny.dll.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace ZMM100UPTOOL.UI
{
    public partial class StartLogo : Form
    {
        public StartLogo()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Callers pass the input string and receive the result through the ref string parameter.
        /// </summary>
        [DllImport("md5Herny.dll", EntryPoint = "HenryStrDec", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void HenryStrDec(string value, ref string outValue);
        [DllImport("md5Herny.dll", EntryPoint = "HenryDecOut", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void HenryDecOut(string value, ref string outValue);


        private void StartLogo_Load(object sender, EventArgs e)
        {

            Language.Init();
            lb_start.Text = Language.LoadStrByName("StartLogo");
        }

    }
}
