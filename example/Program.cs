using System;
using System.Threading;
using System.Windows.Forms;
using RevitExporter;

namespace Example
{
    /// <summary>
    /// The caller's part of the two forms: the settings dialog, then an export loop that drives the
    /// progress form. Start: Example.exe [n], n objects to "export" (20 when none).
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            DlgSetting dlg = new DlgSetting();
            dlg.ShowDialog();
            Console.WriteLine("m_bClickedOK = " + dlg.m_bClickedOK + ", m_iDetail = " + dlg.m_iDetail
                + ", m_bNoNullValue = " + dlg.m_bNoNullValue + ", m_bSimplity = " + dlg.m_bSimplity);
            if (!dlg.m_bClickedOK)
            {
                return;
            }

            int n = args.Length > 0 ? int.Parse(args[0]) : 20;
            MyFormProgress progress = new MyFormProgress(n);
            progress.Show();
            for (int i = 1; i <= n && !progress.m_bCancel; i++)
            {
                progress.m_iIndex = i;
                progress.m_iTriange += 12;
                Application.DoEvents();
                Thread.Sleep(250);
            }
            Console.WriteLine("m_iIndex = " + progress.m_iIndex + " of " + n + ", m_iTriange = "
                + progress.m_iTriange + ", m_bCancel = " + progress.m_bCancel);

            progress.btnOK.Enabled = true;
            Application.Run(progress);
        }
    }
}
