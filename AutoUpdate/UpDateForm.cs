/*
 * A WinForms window that downloads every file listed in the update manifest into a temp folder,
 * then copies them over the application folder. The download button starts DownUpdateFileManager
 * on a thread-pool thread. That method walks the file list from updateFileIndexNow, calls DownFile
 * for each file, and when all succeed calls StartUpdate to copy the files and close the form. The
 * buttons and the worker coordinate only through the shared nowState, isInterrupted and
 * updateFileIndexNow fields. The worker polls nowState between chunks, so pause and cancel take
 * effect at the next chunk boundary.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.Diagnostics;

namespace AutoUpdate
{
    public class UpDateForm : System.Windows.Forms.Form
    {
        #region 全局区
        #region 委托
        private delegate void upDateDelegate();
        #endregion

        /// <summary>
        /// First command-line argument, passed on to the application when it is started after a
        /// finished update; null when there was none.
        /// </summary>
        private string strargs = null;

        private UpdateConfig updconfig = null;

        /// <summary>
        /// Every downloaded file lands under this folder at its manifest-relative path before
        /// StartUpdate copies it out.
        /// </summary>
        private readonly string tempFilePath = Application.StartupPath + "\\temp\\";

        /// <summary>
        /// Set by the worker only once it has actually stopped on a pause. btnUpdate_Click resumes
        /// only when it is true, so a resume click before the worker reacts is ignored.
        /// </summary>
        bool isInterrupted = false;
        /// <summary>
        /// Set after every file is copied; FormClosed offers to launch the application only then.
        /// </summary>
        bool isFinish = false;
        /// <summary>
        /// Index of the next file to download. DownFile advances it only after a complete file, so
        /// a resume restarts the interrupted file from its beginning.
        /// </summary>
        int updateFileIndexNow = 0; //下载列表的文件标识
        /// <summary>
        /// 更新程序运行状态
        /// </summary>
        enum runState
        { 
            Run,
            Interrupted,
            Cancel
        }
        /// <summary>
        /// Starts as Cancel, which btnUpdate_Click treats as not yet started.
        /// </summary>
        runState nowState = runState.Cancel;

        /// <summary>
        /// One client serves the release-notes download and every file stream.
        /// </summary>
        WebClient webCl = new WebClient();
        /// <summary>
        /// 升级的URL
        /// </summary>
        string strServerURL = string.Empty;

        #endregion

        #region 窗体事件
        public UpDateForm()
        {
            InitializeComponent();
        }
        //构造函数         
        public UpDateForm(UpdateConfig updc, string args)
        {
            InitializeComponent();
            strargs = args;
            updconfig = updc;
            cobDownURL.Text = updc.UpDateServerURL;
            strServerURL = cobDownURL.Text;
            // The download runs on a thread-pool thread and writes to the text box and progress
            // bar directly. This setting stops WinForms from throwing for those cross-thread
            // calls.
            Control.CheckForIllegalCrossThreadCalls = false;
            pgbAll.Minimum = 0;
            // Each file advances the bar twice, once when downloaded and once when copied; for 3
            // files the maximum is 6.
            pgbAll.Maximum = updconfig.UpdateFiles.Count * 2;
            pgbAll.Value = 0;

            try
            {
                // Release notes are shown if they can be fetched and are read as GB2312. Any
                // failure only goes to debug output, leaving the designer's placeholder text.
                webCl.DownloadFile(strServerURL + "ReadUpdata.txt", Application.StartupPath + "\\ReadUpdata.txt");
                StreamReader sr = new StreamReader(Application.StartupPath + "\\ReadUpdata.txt", Encoding.GetEncoding("gb2312"));
                if (sr != null)
                {
                    txtDownText.Text = sr.ReadToEnd();
                    sr.Close();
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }
        //下载按钮
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // Switches to the message tab so progress text is visible.
            tbcDown.SelectedIndex = 1;

            upDateDelegate downUpdateFiles = null;
            IAsyncResult t = null;
            // Temp and its fixed subfolders must exist before downloading starts.
            CheckDirectory(Application.StartupPath + "\\temp\\");
            switch (nowState)
            {
                case runState.Cancel:
                    //判断当前状态,设置主按钮(btnUpdate)为停止按钮                      
                    nowState = runState.Run;
                    isInterrupted = false;
                    txtDownMessage.Text = string.Empty;
                    downUpdateFiles = new upDateDelegate(DownUpdateFileManager);
                    // BeginInvoke returns at once. IsCompleted is read immediately, so EndInvoke
                    // runs only if the worker had already finished by then.
                    t = downUpdateFiles.BeginInvoke(null, null);
                    if (t.IsCompleted)
                    {
                        downUpdateFiles.EndInvoke(t);
                    }
                    break;
                // Resumes from updateFileIndexNow without clearing temp, but only once the worker
                // has confirmed the pause.
                case runState.Interrupted:

                    if (isInterrupted)
                    {
                        nowState = runState.Run;
                        isInterrupted = false;

                        downUpdateFiles = new upDateDelegate(DownUpdateFileManager);
                        t = downUpdateFiles.BeginInvoke(null, null);
                        if (t.IsCompleted)
                        {
                            downUpdateFiles.EndInvoke(t);
                        }
                    }
                    break;
                // A second click while running does nothing.
                case runState.Run:
                    break;
            }
        }
        //中断按钮
        private void btnInterrupted_Click(object sender, EventArgs e)
        {
            // Only sets the state. DownFile stops after its current chunk, and the manager loop
            // then records the pause.
            nowState = runState.Interrupted;
        }
        //取消按钮
        private void btnCancel_Click(object sender, EventArgs e)
        {
            switch (nowState)
            {
                // While running, the worker sees Cancel at its next check and does the cleanup
                // itself.
                case runState.Run:

                    break;
                // A paused worker has already returned, so cleanup has to happen here.
                case runState.Interrupted:
                    updateFileIndexNow = 0;
                    txtDownMessage.AppendText("正在取消更新.\r\n");
                    ClearUpdateFiles();
                    txtDownMessage.AppendText("更新程序已停止.\r\n");
                    break;
                case runState.Cancel:
                    break;
            }
            nowState = runState.Cancel;
        }
        //更新程序关闭前彈出的启动事件
        private void UpDateForm_FormClosed(object sender, FormClosedEventArgs e)
        {

            // Only a finished update offers to launch the application, passing the saved argument
            // if one was given.
            if (isFinish)
            {
                DialogResult drView = MessageBox.Show("是否立即启动" + updconfig.AppName, "", MessageBoxButtons.YesNo);
                if (drView == DialogResult.Yes)
                {
                    Process ps = new Process();
                    if (strargs != null)
                    {
                        ps.StartInfo = new ProcessStartInfo(updconfig.AppName, strargs);
                    }
                    else
                    {
                        ps.StartInfo = new ProcessStartInfo(updconfig.AppName);
                    }
                    ps.Start();
                }
            }

        }
        
        #endregion

        #region 更新处理方法

        /// <summary>
        /// 判断文件目录是否存在,若不存在,新建
        /// </summary>
        /// <param name="strpath">文件路径</param>
        private void CheckDirectory(string strpath)
        {
            DirectoryInfo dif = null;
            // Creates the base folder and a fixed set of subfolders beneath it, leaving existing
            // ones alone. It is called for both the temp folder and the startup folder.
            dif = new DirectoryInfo(strpath);
            if (!dif.Exists)
            {
                dif.Create();
            }
            dif = new DirectoryInfo(strpath + "\\zh-CHS\\");
            if (!dif.Exists)
            {
                dif.Create();
            }
            dif = new DirectoryInfo(strpath + "\\zh-CHT\\");
            if (!dif.Exists)
            {
                dif.Create();
            }
            dif = new DirectoryInfo(strpath + "\\zh-CN\\");
            if (!dif.Exists)
            {
                dif.Create();
            }
            dif = new DirectoryInfo(strpath + "\\zh-TW\\");
            if (!dif.Exists)
            {
                dif.Create();
            }
            dif = new DirectoryInfo(strpath + "\\image\\MapIco\\");
            if (!dif.Exists)
            {
                dif.Create();
            }
            
        }
        /// <summary>
        /// 开始更新
        /// </summary>
        private void StartUpdate()
        {
            FileInfo fileinfo = null;
            //检测主程序是否在运行
            DialogResult r;
            Process[] processes=null;
            string checkMess = string.Empty;
            checkMess = updconfig.AppName +"正在运行,继续更新需要先关闭" + updconfig.AppName + "。\r\n强制关闭请点击中止,手动关闭程序后请点击重试,忽略错误请点击忽略。";
            do
            {

                // Matches processes by the application's file name without extension. Abort asks
                // the first match to close its main window and waits up to 2000 ms, Retry checks
                // again, and Ignore leaves the loop and copies anyway.
                processes = System.Diagnostics.Process.GetProcessesByName(Path.GetFileNameWithoutExtension(updconfig.AppName));
                if (processes.Length > 0)
                {
                    r = MessageBox.Show(checkMess, "运行提示", MessageBoxButtons.AbortRetryIgnore);
                    if (r == DialogResult.Abort)
                    {
                        processes[0].CloseMainWindow();
                        processes[0].WaitForExit(2000);
                    }
                    else if (r == DialogResult.Ignore)
                    {
                        break;
                    }
                }
            }
            while (processes.Length > 0);

            // Ensures the destination subfolders exist before files are copied into them.
            CheckDirectory(Application.StartupPath + "\\");
            for (int j = 0; j < updconfig.UpdateFiles.Count; j++)
            {

                try
                {
                    // Source and destination use the same manifest-relative name, resolved under
                    // temp and under the startup folder. Existing files are overwritten.
                    fileinfo = new FileInfo(GetPathInside(Application.StartupPath + "\\temp\\", updconfig.UpdateFiles[j].UpdateFileName));
                    txtDownMessage.AppendText("开始更新文件:" + updconfig.UpdateFiles[j].UpdateFileName + "\r\n");
                    fileinfo.CopyTo(GetPathInside(Application.StartupPath + "\\", updconfig.UpdateFiles[j].UpdateFileName), true);
                    this.pgbAll.Value += 1;
                }
                catch (Exception ex)
                {
                    // A failed copy stops the whole update and empties temp; files already copied
                    // stay in place.
                    txtDownMessage.AppendText("在更新文件:" + updconfig.UpdateFiles[j].UpdateFileName + "时发生异常,更新程序已停止.");
                    updateFileIndexNow = 0;
                    pgbAll.Value = 0;
                    ClearUpdateFiles();
                    nowState = runState.Cancel;
                    Debug.WriteLine(ex.ToString());
                    return;
                }
                fileinfo = null;
            }
            txtDownMessage.AppendText("更新完成.");
            // Set before Close so FormClosed offers to start the updated application.
            isFinish = true;
            txtDownMessage.AppendText("正在清除临时文件.");
            ClearUpdateFiles();
            txtDownMessage.AppendText("完成清除临时文件.");
            this.Close();
        }
        /// <summary>
        /// 下载更新文件
        /// </summary>
        /// <param name="strFileName"></param>
        /// <param name="wstream"></param>
        /// <param name="fstream"></param>
        /// <param name="fileByte"></param>
        private void DownFile(string strFileName, Stream wstream, FileStream fstream, byte[] fileByte)
        {
            int bytesSize = 0;
            if (wstream.CanRead)
            {
                try
                {
                    
                    txtDownMessage.AppendText("开始下载文件:" + strFileName + "\r\n");
                    // Copies in chunks the size of the shared buffer. Read returns 0 at end of
                    // stream, and a state change ends the loop after the current chunk.
                    do
                    {
                        bytesSize = wstream.Read(fileByte, 0, fileByte.Length);
                        fstream.Write(fileByte, 0, bytesSize);
                    }
                    while (bytesSize > 0 && nowState == runState.Run);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            // Both streams are closed here whether the file finished or was stopped.
            wstream.Close();
            fstream.Close();
            // A stopped download is not counted, so the index stays on this file and it is fetched
            // again from scratch on resume.
            if (nowState != runState.Run)
            {
                return;
            }
            txtDownMessage.AppendText("下载完成\r\n");
            updateFileIndexNow++;
            this.pgbAll.Value += 1;
        }
        /// <summary>
        /// 批量下载文件
        /// </summary>
        /// <returns></returns>
        private void DownUpdateFileManager()
        {
            FileStream fstream = null;
            Stream wstream = null;
            // 2^20 * 5 = 5,242,880 bytes, a 5 MiB buffer reused for every file.
            int sizeBytes = (int)Math.Pow(2.0, 20.0) * 5;//设置文件读取的快大小
            byte[] fileBytes = new byte[sizeBytes];

            // Starts at the saved index, so a resume skips files already downloaded.
            int j = updateFileIndexNow;
            while (j < updconfig.UpdateFiles.Count)
            {

                switch (nowState)
                {
                    case runState.Run:

                        try
                        {
                            fileBytes.Initialize();
                            //打开更新文件
                            wstream = webCl.OpenRead(strServerURL + updconfig.UpdateFiles[j].UpdateFileName);
                            //临时文件的路径                
                            string tempFile = GetPathInside(tempFilePath, updconfig.UpdateFiles[j].UpdateFileName);
                            //取得要创建文件的路径
                            string tempPath = Path.GetDirectoryName(tempFile);
                            //如果要创建路径目录不存在创建对应路径目录
                            if (!Directory.Exists(tempPath))
                            {
                                // Manifest names can include subfolders, so the file's own folder
                                // is created first.
                                Directory.CreateDirectory(tempPath);
                            }
                            // FileMode.Create truncates any partial file left by an earlier pause.
                            fstream = new FileStream(tempFile, FileMode.Create, FileAccess.Write);
                            //调用文件下载函数
                            DownFile(updconfig.UpdateFiles[j].UpdateFileName, wstream, fstream, fileBytes);
                            wstream = webCl.OpenRead(strServerURL + updconfig.UpdateFiles[j].UpdateFileName);
                            wstream.Close();
                        }
                        catch (Exception ex)
                        {
                            // On any failure the index is reset and temp emptied, so the next
                            // attempt starts from the first file.
                            if (wstream != null)
                            {
                                wstream.Close();
                            }
                            if (fstream != null)
                            {
                                fstream.Close();
                            }
                            txtDownMessage.AppendText("更新文件:" + updconfig.UpdateFiles[j].UpdateFileName + "时发生异常:" + ex.Message + "\r\n");
                            updateFileIndexNow = 0;
                            nowState = runState.Cancel;

                            ClearUpdateFiles();

                            txtDownMessage.AppendText("请检查网络是否通畅后重试,如果仍然出现此问题,请联系管理员解决.");
                            return;
                        }
                        break;
                    case runState.Interrupted:
                        // Marks that the worker has really stopped, which lets the download button
                        // resume.
                        isInterrupted = true;
                        txtDownMessage.AppendText("更新程序已暂停.\r\n");
                        return;

                    case runState.Cancel:
                        updateFileIndexNow = 0;
                        txtDownMessage.AppendText("正在取消更新.\r\n");
                        ClearUpdateFiles();

                        txtDownMessage.AppendText("更新程序已停止.\r\n");
                        return;
                }
                // Reloads the index, which DownFile may have advanced. If it did not, the loop
                // revisits the same file and the state switch handles the pause or cancel.
                j = updateFileIndexNow;
                fstream = null;
                wstream = null;


            }
            // Copying starts only if no pause or cancel arrived after the last file.
            if (nowState == runState.Run)
            {
                StartUpdate();
            }
        }
        /// <summary>
        /// 取得目录下文件的完整路径,文件必须位于该目录内
        /// </summary>
        /// <param name="baseDir">目录</param>
        /// <param name="fileName">相对文件名</param>
        /// <returns>完整路径</returns>
        private static string GetPathInside(string baseDir, string fileName)
        {
            // Both paths are normalised, so '..' segments are resolved before comparing. Example:
            // base C:\App\temp with name ..\x.dll gives C:\App\x.dll, which lacks the prefix and
            // throws IOException.
            string root = Path.GetFullPath(baseDir);
            // The trailing separator keeps a sibling such as temp2 from passing the prefix test
            // for temp.
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            string full = Path.GetFullPath(root + fileName);
            if (!full.StartsWith(root, StringComparison.OrdinalIgnoreCase))
            {
                throw new IOException("更新文件名超出了目标目录:" + fileName);
            }
            return full;
        }
        /// <summary>
        /// 清除临时文件
        /// </summary>
        private void ClearUpdateFiles()
        {
            FileInfo[] files = null;
            DirectoryInfo[] dirs = null;
            // Every cleanup also resets the progress bar to zero.
            pgbAll.Value = 0;
            DirectoryInfo di = new DirectoryInfo(Application.StartupPath + "\\temp\\");
            if (di.Exists)
            {
                // Only direct children are listed. Files are deleted first, then each subfolder
                // recursively, leaving the temp folder itself in place.
                files = di.GetFiles();
                dirs = di.GetDirectories();
            }
            //删除文件
            if (files != null)
            {
                for (int i = 0; i < files.Length; i++)
                {
                    files[i].Delete();
                }
            }
            //删除目录
            if (dirs != null)
            {
                for (int k = 0; k < dirs.Length; k++)
                {
                    dirs[k].Delete(true);
                }
            }
        }
        #endregion

        #region 设计器生成的代码
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.ProgressBar pgbAll;
        private System.Windows.Forms.Button btnInterrupted;


        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpDateForm));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.pgbAll = new System.Windows.Forms.ProgressBar();
            this.btnInterrupted = new System.Windows.Forms.Button();
            this.tbcDown = new System.Windows.Forms.TabControl();
            this.tbpDownText = new System.Windows.Forms.TabPage();
            this.txtDownText = new System.Windows.Forms.TextBox();
            this.tbpDownMessage = new System.Windows.Forms.TabPage();
            this.txtDownMessage = new System.Windows.Forms.TextBox();
            this.cobDownURL = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tbcDown.SuspendLayout();
            this.tbpDownText.SuspendLayout();
            this.tbpDownMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnCancel.Location = new System.Drawing.Point(403, 284);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnUpdate.Location = new System.Drawing.Point(157, 284);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnUpdate.TabIndex = 3;
            this.btnUpdate.Text = "下载";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // pgbAll
            // 
            this.pgbAll.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pgbAll.Location = new System.Drawing.Point(128, 264);
            this.pgbAll.Name = "pgbAll";
            this.pgbAll.Size = new System.Drawing.Size(405, 14);
            this.pgbAll.TabIndex = 4;
            // 
            // btnInterrupted
            // 
            this.btnInterrupted.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnInterrupted.Location = new System.Drawing.Point(280, 284);
            this.btnInterrupted.Name = "btnInterrupted";
            this.btnInterrupted.Size = new System.Drawing.Size(75, 23);
            this.btnInterrupted.TabIndex = 6;
            this.btnInterrupted.Text = "中断";
            this.btnInterrupted.UseVisualStyleBackColor = true;
            this.btnInterrupted.Click += new System.EventHandler(this.btnInterrupted_Click);
            // 
            // tbcDown
            // 
            this.tbcDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbcDown.Controls.Add(this.tbpDownText);
            this.tbcDown.Controls.Add(this.tbpDownMessage);
            this.tbcDown.Location = new System.Drawing.Point(128, 64);
            this.tbcDown.Name = "tbcDown";
            this.tbcDown.SelectedIndex = 0;
            this.tbcDown.Size = new System.Drawing.Size(405, 194);
            this.tbcDown.TabIndex = 9;
            // 
            // tbpDownText
            // 
            this.tbpDownText.Controls.Add(this.txtDownText);
            this.tbpDownText.Location = new System.Drawing.Point(4, 22);
            this.tbpDownText.Name = "tbpDownText";
            this.tbpDownText.Padding = new System.Windows.Forms.Padding(3);
            this.tbpDownText.Size = new System.Drawing.Size(397, 168);
            this.tbpDownText.TabIndex = 0;
            this.tbpDownText.Text = "下载说明";
            this.tbpDownText.UseVisualStyleBackColor = true;
            // 
            // txtDownText
            // 
            this.txtDownText.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDownText.Location = new System.Drawing.Point(6, 6);
            this.txtDownText.Multiline = true;
            this.txtDownText.Name = "txtDownText";
            this.txtDownText.ReadOnly = true;
            this.txtDownText.Size = new System.Drawing.Size(384, 156);
            this.txtDownText.TabIndex = 0;
            this.txtDownText.Text = "　　下载说明";
            // 
            // tbpDownMessage
            // 
            this.tbpDownMessage.Controls.Add(this.txtDownMessage);
            this.tbpDownMessage.Location = new System.Drawing.Point(4, 22);
            this.tbpDownMessage.Name = "tbpDownMessage";
            this.tbpDownMessage.Padding = new System.Windows.Forms.Padding(3);
            this.tbpDownMessage.Size = new System.Drawing.Size(397, 168);
            this.tbpDownMessage.TabIndex = 1;
            this.tbpDownMessage.Text = "下载信息";
            this.tbpDownMessage.UseVisualStyleBackColor = true;
            // 
            // txtDownMessage
            // 
            this.txtDownMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDownMessage.Location = new System.Drawing.Point(7, 7);
            this.txtDownMessage.Multiline = true;
            this.txtDownMessage.Name = "txtDownMessage";
            this.txtDownMessage.ReadOnly = true;
            this.txtDownMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDownMessage.Size = new System.Drawing.Size(384, 156);
            this.txtDownMessage.TabIndex = 0;
            // 
            // cobDownURL
            // 
            this.cobDownURL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cobDownURL.FormattingEnabled = true;
            this.cobDownURL.Location = new System.Drawing.Point(127, 38);
            this.cobDownURL.Name = "cobDownURL";
            this.cobDownURL.Size = new System.Drawing.Size(401, 20);
            this.cobDownURL.TabIndex = 10;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(126, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 12);
            this.label1.TabIndex = 11;
            this.label1.Text = "选择下载的服务器地址";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(13, 13);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(109, 265);
            this.pictureBox1.TabIndex = 12;
            this.pictureBox1.TabStop = false;
            // 
            // UpDateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(540, 331);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cobDownURL);
            this.Controls.Add(this.tbcDown);
            this.Controls.Add(this.btnInterrupted);
            this.Controls.Add(this.pgbAll);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnCancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpDateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "自动更新程序";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.UpDateForm_FormClosed);
            this.tbcDown.ResumeLayout(false);
            this.tbpDownText.ResumeLayout(false);
            this.tbpDownText.PerformLayout();
            this.tbpDownMessage.ResumeLayout(false);
            this.tbpDownMessage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion



        private System.ComponentModel.IContainer components = null;


        private System.Windows.Forms.TabControl tbcDown;
        private System.Windows.Forms.TabPage tbpDownText;
        private System.Windows.Forms.TabPage tbpDownMessage;
        private System.Windows.Forms.ComboBox cobDownURL;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDownText;
        private System.Windows.Forms.TextBox txtDownMessage;

        
        private System.Windows.Forms.PictureBox pictureBox1;
       
    }
}
