/*
 * Runs DialogUtil.OpenFile's real dialog and clicks its buttons from a Windows Forms timer that
 * looks for the form titled Open. Run returns OpenFile's result string and gathers every path
 * OpenFile passes to its callback. The tests expect OK with exactly the chosen path, or Cancel
 * with no path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using KiraraEditor;
using Xunit;

namespace KiraraEditor.Tests
{
    // The real open-file dialog under Xvfb, driven from a timer that runs inside its modal loop.
    public class DialogUtilTests
    {
        private static string Run(Action<Form> drive, List<string> calls)
        {
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Open");
                // The timer fires every 300 ms. Ticks before the dialog appears find nothing and
                // return, leaving the timer running.
                if (dialog == null)
                {
                    return;
                }
                // The timer is stopped before driving, so a later tick cannot act on the same
                // dialog again.
                timer.Stop();
                drive(dialog);
            };
            timer.Start();
            // The call returns only once the dialog closes. calls.Add receives each path OpenFile
            // reports.
            var result = DialogUtil.OpenFile("Text files (*.txt)|*.txt|All files (*.*)|*.*", calls.Add);
            timer.Dispose();
            return result;
        }

        private static Button FindButton(Form dialog, string text)
        {
            return dialog.Controls.OfType<Button>().First(b => b.Text == text);
        }

        [Fact]
        public void ConfirmingAFileGivesItsPathOnceAndOk()
        {
            // A fresh GUID-named directory keeps runs apart. It is removed only if the asserts
            // before it pass.
            var dir = Path.Combine(Path.GetTempPath(), "dialogutil-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var file = Path.Combine(dir, "picked.txt");
            File.WriteAllText(file, "x");
            var calls = new List<string>();

            var result = Run(dialog =>
            {
                // The file-name box is the combo box whose text starts out empty.
                var fileName = dialog.Controls.OfType<ComboBox>().First(c => c.Text == "");
                fileName.Text = file;
                FindButton(dialog, "Open").PerformClick();
            }, calls);

            Assert.Equal("OK", result);
            Assert.Equal(new[] { file }, calls);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void CancellingGivesCancelAndNoCallback()
        {
            var calls = new List<string>();

            var result = Run(dialog => FindButton(dialog, "Cancel").PerformClick(), calls);

            Assert.Equal("Cancel", result);
            Assert.Empty(calls);
        }
    }
}
