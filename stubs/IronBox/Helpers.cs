// Replacement for the outside IronBox helper extensions that the form calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace IronBox.Core.Helpers
{
    public static class ControlExtensions
    {
        /// <summary>
        /// Runs the action on the control's own thread.
        /// </summary>
        public static void InvokeIfRequired(this Control control, Action action)
        {
            if (control.InvokeRequired)
            {
                control.Invoke(action);
            }
            else
            {
                action();
            }
        }
    }
}

namespace IronBox.SFT.Client.Extensions
{
    public static class FormExtensions
    {
        /// <summary>
        /// Shows the form as a dialog once the caller has yielded, so the caller is not blocked;
        /// a form closed before then is not shown.
        /// </summary>
        public static async Task<DialogResult> ShowDialogAsync(this Form form)
        {
            await Task.Yield();
            return form.IsDisposed ? DialogResult.Cancel : form.ShowDialog();
        }
    }

    public static class StringExtensions
    {
        /// <summary>
        /// Splits comma-separated entries into a list, trimming each entry when trimEntries is true.
        /// </summary>
        public static List<string> CreateStrListFromCSV(this string csv, bool trimEntries)
        {
            return (csv ?? string.Empty).Split(',').Select(x => trimEntries ? x.Trim() : x).ToList();
        }

        public static bool IsValidEmail(this string s)
        {
            try
            {
                return new MailAddress(s).Address == s;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
