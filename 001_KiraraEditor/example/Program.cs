using System;
using KiraraEditor;

namespace KiraraEditorExample
{
    // Shows the open-file dialog with the filter given as the first argument, prints the path
    // the callback receives and the dialog's result.
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            var filter = args.Length > 0 ? args[0] : "All files (*.*)|*.*";
            var result = DialogUtil.OpenFile(filter, path => Console.WriteLine("callback: " + path));
            Console.WriteLine("result: " + result);
            return 0;
        }
    }
}
