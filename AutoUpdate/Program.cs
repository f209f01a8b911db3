/*
 * Decides at startup whether to launch the target application directly or show the update window
 * first. Main builds an UpdateConfig, which downloads the server manifest; if that throws, it
 * falls back to starting a fixed executable in the startup folder. Otherwise IsNeedUpdate compares
 * the installed file's version with the manifest, the user is asked, and RunEXE either runs
 * UpDateForm or launches the application. Only the first command-line argument is forwarded. The
 * static updCon field is shared by all three steps and stays null after a failed load.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;


namespace AutoUpdate
{
    class Program
    {
        /// <summary>
        /// Null means the configuration failed to load. Main must assign it before RunEXE or
        /// IsAppFileMissing run, because both read it.
        /// </summary>
        static UpdateConfig updCon = null;

        /// <summary>
        /// 启动主程序，如果需要更新，就启动更新程序
        /// </summary>
        /// <param name="args"></param>
        [STAThread]
        static void Main(string[] args)
        {
            // Any exception from loading or downloading the configuration lands in the catch
            // below, including a version string without four numeric parts.
            try
            {
                updCon = new UpdateConfig();

            }
            catch (Exception)
            {
                
                // updCon is still null here, so RunEXE takes the fixed-executable branch.
                RunEXE(args, false);
                return;
            }
            if (IsNeedUpdate(updCon))
            {
                DialogResult dr = MessageBox.Show("发现有新的可用版本,是否进行更新?", "", MessageBoxButtons.YesNo);

                if (dr == DialogResult.Yes)
                {
                    RunEXE(args, true);
                }
                else
                {
                    RunEXE(args, false);
                }
            }
            else
            {
                RunEXE(args, false);
            }
        }
        /// <summary>
        /// 启动主程序
        /// </summary>
        /// <param name="args">启动参数</param>
        private static void RunEXE(string[] args, bool isUp)
        {
            if (updCon == null)
            {
                if (args.Length == 0)
                {
                    Process.Start(System.IO.Path.Combine(Application.StartupPath, "zalvarex.exe"));
                }
                else
                {
                    Process.Start(System.IO.Path.Combine(Application.StartupPath, "zalvarex.exe"), args[0]);
                }

            }
            else
            {
                // With isUp false and the application file absent, neither branch runs and the
                // program exits without starting anything.
                if (isUp)
                {
                    if (args.Length > 0)
                    {
                        // Application.Run blocks until the update form closes; the form itself
                        // offers to start the application afterwards.
                        Application.Run(new UpDateForm(updCon, args[0]));
                    }
                    else
                    {
                        Application.Run(new UpDateForm(updCon, null));
                    }
                }
                else if (!IsAppFileMissing())
                {
                    if (args.Length == 0)
                    {
                        Process.Start(updCon.AppName);
                    }
                    else
                    {
                        Process.Start(updCon.AppName, args[0]);
                    }
                }
            }

        }
        /// <summary>
        /// 判断是否需要更新
        /// </summary>
        /// <param name="updCon">自动更新配置文件数据</param>
        /// <returns></returns>
        private static Boolean IsNeedUpdate(UpdateConfig updCon)
        {
            // A missing file counts as outdated, so the user is offered a download that recreates
            // it.
            if (IsAppFileMissing())
            {
                return true;
            }
            FileVersionInfo fileInfo = FileVersionInfo.GetVersionInfo(updCon.AppName);
            //判断版本
            if (fileInfo.FileMajorPart < updCon.MajorPart)
            {
                return true;
            }
            else if (fileInfo.FileMajorPart > updCon.MajorPart)
            {
                return false;
            }

            else if (fileInfo.FileMinorPart < updCon.MinorPart)
            {
                return true;
            }
            else if (fileInfo.FileMinorPart > updCon.MinorPart)
            {
                return false;
            }

            else if (fileInfo.FileBuildPart < updCon.BuildPart)
            {
                return true;
            }
            else if (fileInfo.FileBuildPart > updCon.BuildPart)
            {
                return false;
            }

            else if (fileInfo.FilePrivatePart < updCon.PrivatePart)
            {
                return true;
            }
            // Reached when all four parts are equal or the installed private part is higher, so an
            // equal version never triggers an update.
            return false;
        }
        /// <summary>
        /// 检测主程序文件是否不存在
        /// </summary>
        /// <returns>文件不存在时返回true</returns>
        private static Boolean IsAppFileMissing()
        {
            System.IO.FileInfo file = new System.IO.FileInfo(updCon.AppName);
            if (!file.Exists)
            {

                return true;
            }
            file = null;
            return false;
        }
    }
}
