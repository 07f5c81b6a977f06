/*
 * Shows a message box with only an OK button, captioned pTrimOut.
 */
using System;
using System.Windows.Forms;

namespace PartsTrimOutCS
{
    public class UIUtils
    {
        public static void ShowMsg(string szMsg, MessageBoxIcon icon)
        {
            MessageBox.Show(szMsg, "pTrimOut", MessageBoxButtons.OK, icon);
        }
    }
}
