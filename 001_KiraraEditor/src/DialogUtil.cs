/*
 * Shows a modal open-file dialog with the given filter, passes the chosen path to the caller's
 * callback on confirmation, and returns the dialog result as text, such as "OK" or "Cancel".
 */
using System;
using ComponentModel = System.ComponentModel;
using Formcs = System.Windows.Forms;

namespace KiraraEditor
{
    public class DialogUtil
    {
        private static Action<string> Callback;

        public static string OpenFile(string filter, Action<string> callback)
        {
            Callback = callback;
            var openFileDialog = new Formcs.OpenFileDialog() { Filter = filter };
            openFileDialog.FileOk += new ComponentModel.CancelEventHandler(OpenCallback);
            return openFileDialog.ShowDialog().ToString();
        }

        private static void OpenCallback(object sender, ComponentModel.CancelEventArgs args)
        {
            var path = (sender as Formcs.OpenFileDialog).FileName;
            if (Callback != null)
            {
                Callback.Invoke(path);
                // Clearing the shared static slot makes each callback fire at most once per
                // OpenFile call.
                Callback = null;
            }
        }
    }
}
