/*
 * Declares a three-member logging level enum with ascending integer values.
 */
using System.Windows.Forms;
using System.Security.Principal;
using System.Diagnostics;

namespace ZenlaZa.TerminalControl
{
    public enum LogLevel
    {
        /// <summary>
        /// Zero makes None the default value of any uninitialized LogLevel.
        /// </summary>
        None = 0,
        Info = 1,
        Debug = 2,
    }
}
