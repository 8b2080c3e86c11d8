/*
 * Shows a text file's contents in a read-only RichTextBox and, while syncing is on, rereads the
 * file every 3 seconds, replacing the shown text only when it differs. The path comes from the
 * constructor or from the first file dropped onto the box; Load sets the title, loads once and
 * starts the timer. The toggle button flips syncing through SetActivateLog, which also starts or
 * stops the timer and recolours the box. A second box, tbxTemp, covers the main one while it is
 * refilled; Ctrl+F opens a modal dialog given the text panel, and another button opens the file in
 * Notepad elevated.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using NewInsManager.RENSANEX.Global;
using NewInsManager.Screen.Base;

namespace NewInsManager.Screen
{
    public class D2701 : Form
    {
        public static readonly string PARAM_STRING = "PARAM_STRING";
        string fullPath;
        /// <summary>
        /// Read by Timer_Tick: a tick while this is false does nothing, so syncing stays paused
        /// even if the timer is running.
        /// </summary>
        bool activateLog = true;
        System.Windows.Forms.Timer timer;
        public D2701(string path)
        {
            fullPath = path;
            InitializeComponent();
            tbx.AllowDrop= true;
            tbx.PreviewKeyDown+= new PreviewKeyDownEventHandler(Tbx_PreviewKeyDown);
            tbx.DragDrop += new DragEventHandler(Tbx_DragDrop);
            tbx.DragEnter += new DragEventHandler(Tbx_DragEnter);
            // A Windows Forms timer ticks on the UI thread, so a reload never runs alongside a
            // user action; it is created stopped and first started in D2701_Load.
            timer = new System.Windows.Forms.Timer();
            timer.Interval = 3000;
            timer.Tick += new EventHandler(Timer_Tick);
        }

        
        private void Tbx_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }
        private void Tbx_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                string[] files = e.Data.GetData(DataFormats.FileDrop) as string[];
                if (files == null || files.Length == 0)
                {
                    return;
                }

                // Only the first of several dropped files is shown; the rest are ignored.
                fullPath = files[0];
                SetTitle(fullPath);
                LoadServiceLog();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        private void Tbx_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Only Ctrl+F reacts; every other key passes through unchanged.
            if (e.Control == false)
                return;
            if (e.KeyCode == Keys.F)
                ShowSearchDialog();
        }
        private void D2701_Load(object sender, EventArgs e)
        {
            try
            {
                SetTitle(fullPath);
                LoadServiceLog();
                // If the first load throws, these steps are skipped, so the timer stays stopped
                // until syncing is turned off and on again with the toggle button.
                SetActivateLog(true);
                timer.Start();
            }
            catch (Exception ex)
            {
                GApplication.MessageBoxStop(ex.Message);
                Trace.WriteLine(ex.Message);
            }
        }
        private void Timer_Tick(object sender, EventArgs e)
        {
            // Exceptions during a tick, including a missing file, are swallowed, so the view keeps
            // its last text.
            try
            {
                if (activateLog)
                {
                    if (tbx.InvokeRequired)
                    {
                        tbx.Invoke(new MethodInvoker(() => LoadServiceLog()));
                    }
                    else
                    {
                        LoadServiceLog();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        public void LoadServiceLog()
        {
            string data = ReadTextFile(fullPath);
            // RichTextBox stores line breaks as "\n" (under Mono it keeps "\r\n"), so both texts are
            // normalized before comparing; otherwise every tick would see a change and reload. A
            // failed read returns null, which throws here.
            if (tbx.Text.Replace("\r\n", "\n") != data.Replace("\r\n", "\n"))
            {
              
                // tbxTemp fills the same panel, sits above tbx in z-order and still holds the
                // previous text, so showing it hides the clear and refill of tbx; afterwards it is
                // hidden and loaded with the same new text, ready to cover the next reload.
                tbxTemp.Show();
                tbx.Clear();

                tbx.AppendText(data);
                // Moving the caret to the end and scrolling to it keeps the newest lines in view
                // after each reload.
                tbx.Select(tbx.TextLength, 0);
                tbx.ScrollToCaret();
                tbxTemp.Hide();
                tbxTemp.Clear();
                tbxTemp.AppendText(data);
                tbxTemp.Select(tbxTemp.TextLength, 0);
                tbxTemp.ScrollToCaret();

            }
        }

        String ReadTextFile(String fullPath)
        {
            String content = null;

            // The file is opened sharing read and write, so a log still held open by its writer
            // can be read. Any other IOException is retried up to 10 times at 1 second intervals,
            // then null is returned. A missing file or folder is not retried: its exception goes
            // to the caller, which would otherwise block the UI thread about 10 seconds each tick.
            for (int i = 0; i < 10; i++) // 최대 10번 재시도
            {
                try
                {
                    using (StreamReader sr = new StreamReader(new FileStream(fullPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete)))
                    {
                        content = sr.ReadToEnd();
                    }
                }
                catch (IOException ex) when (!(ex is FileNotFoundException || ex is DirectoryNotFoundException))
                {
                    Thread.Sleep(1000); // 1초 대기 후 재시도
                    continue;
                }
                break;
            }

            return content;
        }
        /// <summary>
        /// The timer is stopped before closing so no tick reloads while the form is torn down.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            if (timer != null)
            {
                timer.Stop();
            }
            Close();
        }


        void SetTitle(String data)
        {
            this.Text = "로그보기 (" + data + ")";
        }

        /// <summary>
        /// The background is Ivory while syncing and White while paused, and is only assigned when
        /// it differs; the button label swaps between two texts.
        /// </summary>
        void SetActivateLog(bool activate)
        {
            if (activate)
            {
                if (tbx.BackColor != Color.Ivory)
                {
                    tbx.BackColor = System.Drawing.Color.Ivory;
                }
                btn동작.Text = "동기화 중지";
                timer.Start();
            }
            else
            {
                if (tbx.BackColor != Color.White)
                {
                    tbx.BackColor = System.Drawing.Color.White;
                }
                btn동작.Text = "동기화 시작";
                timer.Stop();
            }
            activateLog = activate;
        }
        private void Btn동작_Click(object sender, EventArgs e)
        {
            SetActivateLog(!activateLog);
        }

        void ShowSearchDialog()
        {
            // The dialog receives panel2, which holds both text boxes, and blocks this form until
            // it closes.
            D3901 search = new D3901(panel2);
            search.ShowDialog();
        }
        private void Btn파일열기_Click(object sender, EventArgs e)
        {
            try
            {
                // Checked up front so a missing file gives a message naming the path instead of
                // starting Notepad.
                if (File.Exists(fullPath) == false)
                {
                    throw new Exception(String.Format("해당경로가 존재하지 않습니다. 경로를 먼저 확인해주세요.\r\n해당경로 : {0}", fullPath));
                }

                // The "runas" verb requests elevation and needs UseShellExecute true; the path is
                // quoted so spaces stay one argument. Cancelling the elevation prompt throws,
                // which the catch reports.
                Process.Start(new ProcessStartInfo
                {
                    FileName = "notepad.exe",
                    Arguments = "\"" + fullPath + "\"",
                    Verb = "runas",
                    CreateNoWindow = true,
                    UseShellExecute = true,
                });
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                MessageBox.Show(ex.Message);
                return;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // timer is not in components: closed by the window's close box it would keep reloading.
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Buttons sit in a strip docked at the bottom and both text boxes fill panel2, with
        /// tbxTemp added first so it lies above tbx when made visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn파일열기 = new System.Windows.Forms.Button();
            this.btn동작 = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tbx = new System.Windows.Forms.RichTextBox();
            this.tbxTemp = new System.Windows.Forms.RichTextBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.btn파일열기);
            this.panel1.Controls.Add(this.btn동작);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 625);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1130, 33);
            this.panel1.TabIndex = 6;
            // 
            // btn파일열기
            // 
            this.btn파일열기.BackColor = System.Drawing.SystemColors.Control;
            this.btn파일열기.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn파일열기.Location = new System.Drawing.Point(119, 5);
            this.btn파일열기.Name = "btn파일열기";
            this.btn파일열기.Size = new System.Drawing.Size(75, 23);
            this.btn파일열기.TabIndex = 2;
            this.btn파일열기.Text = "파일열기";
            this.btn파일열기.UseVisualStyleBackColor = false;
            this.btn파일열기.Click += new System.EventHandler(this.Btn파일열기_Click);
            // 
            // btn동작
            // 
            this.btn동작.BackColor = System.Drawing.SystemColors.Control;
            this.btn동작.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn동작.Location = new System.Drawing.Point(12, 5);
            this.btn동작.Name = "btn동작";
            this.btn동작.Size = new System.Drawing.Size(101, 23);
            this.btn동작.TabIndex = 1;
            this.btn동작.Text = "동기화 중지";
            this.btn동작.UseVisualStyleBackColor = false;
            this.btn동작.Click += new System.EventHandler(this.Btn동작_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.SystemColors.Control;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Location = new System.Drawing.Point(1043, 5);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "닫기";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tbxTemp);
            this.panel2.Controls.Add(this.tbx);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1130, 625);
            this.panel2.TabIndex = 7;
            // 
            // tbx
            // 
            this.tbx.BackColor = System.Drawing.Color.Ivory;
            this.tbx.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbx.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbx.Location = new System.Drawing.Point(0, 0);
            this.tbx.Name = "tbx";
            this.tbx.ReadOnly = true;
            this.tbx.Size = new System.Drawing.Size(1130, 625);
            this.tbx.TabIndex = 3;
            this.tbx.Text = "";
            // 
            // tbxTemp
            // 
            this.tbxTemp.BackColor = System.Drawing.Color.Ivory;
            this.tbxTemp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxTemp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxTemp.Location = new System.Drawing.Point(0, 0);
            this.tbxTemp.Name = "tbxTemp";
            this.tbxTemp.ReadOnly = true;
            this.tbxTemp.Size = new System.Drawing.Size(1130, 625);
            this.tbxTemp.TabIndex = 4;
            this.tbxTemp.Text = "";
            this.tbxTemp.Visible = false;
            // 
            // D2701
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1130, 658);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Name = "D2701";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "로그 보기";
            this.Load += new System.EventHandler(this.D2701_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RichTextBox tbx;
        private System.Windows.Forms.Button btn동작;
        private System.Windows.Forms.Button btn파일열기;
        private System.Windows.Forms.RichTextBox tbxTemp;
    }
}
