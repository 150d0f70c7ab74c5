/*
 * Wraps MessageBox with fixed buttons and icons. Errors show an OK button and an error icon, and
 * an exception is reported by its message under the caption "Error". Questions show Yes and No and
 * return the button the user picked.
 */
using System;
using System.Windows.Forms;

namespace Galrora.CloudPad.ViewManagers
{
    /// <summary>
    /// Shows errors and questions to the user in message boxes.
    /// </summary>
    public static class MessageReporter
    {
        public static void ReportError(Exception ex)
        {
            ReportError(ex.Message, "Error");
        }
        // --------------------------------------------------------------------------
        public static void ReportError(string message, string caption)
        {
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        // --------------------------------------------------------------------------
        public static DialogResult AskYesNoQuestion(string question, string caption)
        {
            return MessageBox.Show(question, caption, MessageBoxButtons.YesNo,
                                   MessageBoxIcon.Question);
        }
    }
}
