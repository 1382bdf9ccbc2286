using System;
using System.Windows.Forms;

namespace cgview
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
            // Windows shows an error that a handler passes on (a thread's abort aside); Mono would
            // close the window instead.
            Application.ThreadException += (s, e) =>
            {
                if (!(e.Exception is System.Threading.ThreadAbortException)) MessageBox.Show(e.Exception.Message);
            };
            Application.Run(new CGVIEW_TOP());
        }
    }
}
