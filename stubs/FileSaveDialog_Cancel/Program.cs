// Stands in for FileSaveDialog_Cancel.exe, the helper that runs beside the program during a search run
// (Program.open_child_process / close_child_process). It does nothing but wait until its input closes.
using System;

namespace FileSaveDialog_Cancel
{
    static class Program
    {
        static void Main()
        {
            Console.In.ReadToEnd();
        }
    }
}
