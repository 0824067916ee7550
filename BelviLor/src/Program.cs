/*
 * Acts as the entry point of an installer: with no argument it exits, a fixed first argument waits
 * and then deletes UpdateCheck.rootPath, "msg" arguments return without acting, and any other
 * argument is parsed into a SoftwareInfo that seeds FormInstall's static paths before the install
 * form runs.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace BelviLor
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (args.Length == 0)
                return;
            if (args[0] == "9563897")
            {
                // Waits three seconds before the recursive delete; any delete failure is swallowed
                // and the process exits.
                Thread.Sleep(3000);
                try
                {
                    System.IO.Directory.Delete(UpdateCheck.rootPath, true);
                }
                catch
                {
                }
                return;
            }
            else if (args[0] == "msg")
            {
                if (args.Length == 1) return;
                if (args[1] == "start")
                {
                }
                else if(args[1]=="mgr"||args[1]=="reg")
                {
                }
                return;
            }
            // A null parse result ends the program before any directory is created or form shown.
            FormInstall.SoftwareInfo = BelviLor.Models.SoftwareInfo.Parse(args[0]);
            if (FormInstall.SoftwareInfo == null)
                return;
            FormInstall.DownloadDirectory = Application.StartupPath + "\\Download";
            FormInstall.DownloadFilePath = FormInstall.SoftwareInfo.UpdatePath;
            FormInstall.BackUpDirectory = Application.StartupPath + "\\BackUp";
            // Only the backup folder is created here; FormInstall's static fields are set before
            // Init runs.
            System.IO.Directory.CreateDirectory(FormInstall.BackUpDirectory);
            Application.Run(new FormInstall().Init());
        }
    }
}
