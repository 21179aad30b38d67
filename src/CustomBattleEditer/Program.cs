/*
 * Entry point: turns on visual styles and text rendering, then runs the Main form until it closes.
 */
using System;
using System.Windows.Forms;

namespace CustomBattleEditer
{
    static class Program
    {
        //アプリケーションのエントリポイント
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Main());
        }
    }
}
