using System;
using System.Windows.Forms;

namespace ダンおにスコア視覚化
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Form1 form = new Form1();
            // Without the browser runtime the form closes itself in its constructor, and the
            // program ends.
            if (!form.IsDisposed)
            {
                Application.Run(form);
            }
        }
    }
}
