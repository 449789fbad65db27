using System.Windows.Forms;
using Strings = Microsoft.VisualBasic.Strings;
using ZenlaZa.TerminalControl;
using System.Runtime.InteropServices;
using System.Net.Sockets;
using System.Net.Mail;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;

namespace GALSAREN
{
    static class Module1
    {

        public static int MaxGrid4height;
        /// <summary>
        /// Holds indices 0 to 150.
        /// </summary>
        public static string[] Lang = new string[151];
        public static int I_Screen;
        public static int F_Screen;
        public static string stat;
        public static string Tmp_Cwsharecfg;
        public static string Tmp1_Cwsharecfg;
        /// <summary>
        /// Set true when the Message window activates and false when it deactivates, just before
        /// that window closes itself.
        /// </summary>
        public static bool B_message;
        /// <summary>
        /// Blocks the calling thread; on the UI thread the window stops repainting meanwhile.
        /// </summary>
        [DllImport("kernel32", EntryPoint = "Sleep", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        public static extern void Sleep(long dwMilliseconds); // Sleep
    }
}
