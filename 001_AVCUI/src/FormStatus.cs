/*
 * Runs a hidden tray window that mirrors the state of the shared VideoControl instance: signalling
 * text, media engine start-up codes and a running list of client socket messages. VideoControl
 * raises its events on other threads, so each handler checks InvokeRequired and marshals onto the
 * UI thread before touching a control. Exit always goes through ShutdownAndExit. That method first
 * ends any active session and then retries on a timer before destroying the controller and ending
 * the process. Closing the window from the title bar only hides it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Diagnostics;
using VELNOLIA.Config;
using VELNOLIA.Core;
using VELNOLIA.Dratavia;
using AVC.Utils;

namespace AVCUI
{
	/// <summary>
	/// Tray status window showing the video component's connection and media state.
	/// </summary>
	public class FormStatus : System.Windows.Forms.Form
	{
        /// <summary>
        /// Number of timer-spaced retries ShutdownAndExit allows while a session is still active,
        /// before it destroys the controller regardless.
        /// </summary>
        private const int nMAX_SHUTDOWN_ATTEMPTS = 3;
        /// <summary>
        /// Wait in milliseconds between those retries. Three retries of 4000 ms each give roughly
        /// twelve seconds before a forced Destroy.
        /// </summary>
        private const int nSHUTDOWN_SESSION_TIMER = 4000;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label m_lblSignalStatus;
        private System.Windows.Forms.Label m_lblMCStatus;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label m_labelTitle;
        private System.Windows.Forms.NotifyIcon m_NotifyIcon;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem statusToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ListBox m_listClientStatus;
        private VideoControl m_VideoCtrl;
        private AVCLogger m_Logger = AVCLogger.LoggerInstance;
        /// <summary>
        /// Counts the retries made so far. It is never reset, so the limit applies across the whole
        /// life of the process.
        /// </summary>
        private int m_nShutdownAttempts = 0;
        /// <summary>
        /// This is a Windows Forms timer, so Tick runs on the UI thread and the retry reaches
        /// ShutdownAndExit without a cross-thread call.
        /// </summary>
        private System.Windows.Forms.Timer m_ShutdownWaitTimer = new Timer();
		public FormStatus()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // A second copy exits here, before any event subscription. m_VideoCtrl is still null
            // at this point, so ShutdownAndExit goes straight to ExitApplication, and
            // Environment.Exit stops the rest of this constructor from running.
            if (!Utils.IsSingleInstance(Process.GetCurrentProcess()))
            {
                ShutdownAndExit();
            }

            UILogDebug("Constructor");
            m_VideoCtrl = VideoControl.Instance;
            m_VideoCtrl.ClientConnectNotification += new VideoControl.MessageNotifier(m_VideoCtrl_ClientConnectNotification);
            m_VideoCtrl.SigConnectNotification += new VideoControl.MessageNotifier(m_VideoCtrl_SigConnectNotification);
            m_VideoCtrl.VideoControlShutdownEvent += new VideoControl.VideoControlShutdown(VideoControl_OnVideoControlShutdown);

            // Starting minimized and invisible keeps the form off screen. The tray icon is then
            // the only visible entry point, and it appears only when machine settings allow it.
            WindowState = FormWindowState.Minimized;
            m_NotifyIcon.Text = Application.ProductName + " " + Application.ProductVersion;
            this.Visible = false;
            if (MachineData.ShowAVCIcon)
            {
                m_NotifyIcon.Visible = true;
            }

            m_ShutdownWaitTimer.Interval = nSHUTDOWN_SESSION_TIMER;
            m_ShutdownWaitTimer.Tick += new EventHandler(m_ShutdownWaitTimer_Tick);
		}

        /// <summary>
        /// Maps a media engine init code to label text. FAILED and NOTPRESENT share "Failure", and
        /// any code not listed leaves sState empty, which blanks the label.
        /// </summary>
        private void UpdateSystemState(DrataviaVideo.MC_INIT_RETURN_CODES eventType)
        {
            String sState = "";

            switch (eventType)
            {
                case DrataviaVideo.MC_INIT_RETURN_CODES.MC_SUCCESS:
                    sState = "Started Successfully";
                    break;
                case DrataviaVideo.MC_INIT_RETURN_CODES.MC_STARTING:
                    sState = "Starting...";
                    break;
                case DrataviaVideo.MC_INIT_RETURN_CODES.MC_SHUTDOWN:
                    sState = "Shutdown";
                    break;
                case DrataviaVideo.MC_INIT_RETURN_CODES.MC_SHUTDOWN_FAILURE:
                    sState = "Shutdown Failure No Retry";
                    break;
                case DrataviaVideo.MC_INIT_RETURN_CODES.MC_FAILURE:
                case DrataviaVideo.MC_INIT_RETURN_CODES.MC_FAIL_NO_RETRY:
                    sState = "Failure";
                    break;
            }

            UpdateMCStatus(sState);
        }

        /// <summary>
        /// May be raised off the UI thread. Invoke blocks the raising thread until the label is
        /// updated.
        /// </summary>
        private void m_VideoCtrl_OnSystemStateEvent(DrataviaVideo.MC_INIT_RETURN_CODES eventType)
        {
            if (InvokeRequired)
            {
                MCSysStateDelegate del = new MCSysStateDelegate(this.UpdateSystemState);
                this.Invoke(del, new object[] { eventType });
            }
            else
            {
                UpdateSystemState(eventType);
            }
        }

        private delegate void MCSysStateDelegate(DrataviaVideo.MC_INIT_RETURN_CODES eventType);

        /// <summary>
        /// Routes the controller's shutdown request, and each timer retry, onto the UI thread so
        /// ShutdownAndExit can safely close the form.
        /// </summary>
        private void VideoControl_OnVideoControlShutdown()
        {
            if (InvokeRequired)
            {
                SetDefaultCallback del = new SetDefaultCallback(this.ShutdownAndExit);
                this.Invoke(del);
            }
            else
            {
                ShutdownAndExit();
            }
        }


        private void m_VideoCtrl_SigConnectNotification(String sMessage)
        {
            // Skips the update while the form is being disposed, when its controls may no longer
            // accept changes.
            if (!Disposing)
            {
                if (InvokeRequired)
                {
                    SetCallback del;
                    del = new SetCallback(this.UpdateSigEntityStatus);
                    this.Invoke(del, new Object[] { sMessage }); 
                }
                else
                {
                    UpdateSigEntityStatus(sMessage);
                }
            }
        }

        private void m_VideoCtrl_ClientConnectNotification(String sMessage)
        {
            if (!Disposing)
            {
                if (InvokeRequired)
                {
                    SetCallback del;
                    del = new SetCallback(this.UpdateClientStatus);
                    // Unlike the signalling handler, this uses BeginInvoke, so the raising thread
                    // does not wait for the list to be updated.
                    this.BeginInvoke(del, new Object[] { sMessage }); 
                }
                else
                {
                    UpdateClientStatus(sMessage);
                }
            }
        }

        private void UpdateSigEntityStatus(String sMessage)
        {
            UILogNotice("Signaling: " + sMessage);
            m_lblSignalStatus.Text = sMessage;
        }

        private void UpdateClientStatus(String sMessage)
        {
            UILogNotice("Client Socket: " + sMessage);
            m_listClientStatus.Items.Add(sMessage);
            // Selecting the last item keeps the newest message scrolled into view.
            m_listClientStatus.SelectedIndex = m_listClientStatus.Items.Count - 1;
        }


        private void UpdateMCStatus(String sMessage)
        {
            UILogNotice("Media Companion: " + sMessage);
            m_lblMCStatus.Text = sMessage;
        }



        private delegate void SetCallback(String sMessage);
        private delegate void SetDefaultCallback();


        private void FormStatus_Load(object sender, System.EventArgs e)
        {
            UILogDebug("Load");
            String sVersion = "1.1.0-Alpha-438";
            this.Text = Application.ProductName + " " + sVersion;
            m_NotifyIcon.Text = Application.ProductName + " " + sVersion;
            m_labelTitle.Text = Application.ProductName + " " + sVersion;

            // Subscribed here rather than in the constructor, so state changes raised before Load
            // never reach the label.
            m_VideoCtrl.SystemStateEvent += new VideoControl.SystemStateNotification(m_VideoCtrl_OnSystemStateEvent);

            m_listClientStatus.Items.Clear();
			// The listening endpoint becomes the first list entry, and client messages are
			// appended below it.
			m_listClientStatus.Items.Add("Listening on " + m_VideoCtrl.Options.AVCListenIP.ToString() + ":" + m_VideoCtrl.Options.AVCListenPort.ToString() );

            this.Visible = false;
            WindowState = FormWindowState.Minimized;
        }

        private void FormStatus_Resize(object sender, System.EventArgs e)
        {
            if (sender is Form)
            {
                Form frm = (Form)sender;
                // Minimizing hides the window entirely, so it drops from the taskbar and is
                // reached again through the tray icon.
                if (FormWindowState.Minimized == this.WindowState)
                {
                    this.Hide();
                }
            }
        }

        private void m_NotifyIcon_DoubleClick(object sender, System.EventArgs e)
        {
            // Double-clicking the tray icon toggles the window. Minimizing it again triggers the
            // Resize handler, which hides it.
            if (WindowState == FormWindowState.Minimized || !Visible)
            {
                Show();
                WindowState = FormWindowState.Normal;
            }
            else
            {
                WindowState = FormWindowState.Minimized;
            }
        }


       #region Shutdown and Log




        private void m_ShutdownWaitTimer_Tick(object sender, System.EventArgs e)
        {
            // Stopped before the retry so that a further Start inside ShutdownAndExit begins a
            // fresh wait.
            m_ShutdownWaitTimer.Stop();
            VideoControl_OnVideoControlShutdown();
        }

        public void ShutdownAndExit()
        {            
            UILogDebug("ShutdownAndExit");

            try
            {
                if (m_VideoCtrl != null)
                {
                    m_VideoCtrl.ShutdownUIController();
                    // With an active session, the session is terminated and the exit is deferred.
                    // The counter goes 0→1→2→3 across three timer ticks. On the fourth call it
                    // equals nMAX_SHUTDOWN_ATTEMPTS, so execution falls through to Destroy even if
                    // the session still reports active.
                    if ((m_VideoCtrl.CurrentSession != null) && (m_VideoCtrl.CurrentSession.IsActive()))
                    {
                        UILogWarn("Shutdown AVC - video not idle");

                        m_VideoCtrl.OnTerminateMediaSession();
                        // Removing a newly created delegate works because delegate equality
                        // compares target and method. Repeating the removal on later retries does
                        // nothing.
                        m_VideoCtrl.ClientConnectNotification -= new VideoControl.MessageNotifier(m_VideoCtrl_ClientConnectNotification);
                        m_VideoCtrl.SigConnectNotification -= new VideoControl.MessageNotifier(m_VideoCtrl_SigConnectNotification);
                        m_VideoCtrl.VideoControlShutdownEvent -= new VideoControl.VideoControlShutdown(VideoControl_OnVideoControlShutdown);

                        if (m_nShutdownAttempts < nMAX_SHUTDOWN_ATTEMPTS)
                        {
                            m_nShutdownAttempts++;
                            m_ShutdownWaitTimer.Start();
                            return;
                        }
                    }

                    m_VideoCtrl.Destroy();
                    // Clearing the field sends any later call to ShutdownAndExit straight to
                    // ExitApplication.
                    m_VideoCtrl = null;
                }
                ExitApplication();
            }
            catch (Exception Ex)
            {
                // Any failure during shutdown still ends the process, because ExitApplication is
                // reached on both paths.
                System.Console.WriteLine("Exception on Exit FormStatus " + Ex.Message);
                m_VideoCtrl = null;
                ExitApplication();
            }
        }

        private void ExitApplication()
        {
            try
            {
                // Hiding the tray icon first keeps it from lingering in the tray after the process
                // ends.
                this.m_NotifyIcon.Visible = false;
                this.Close();
                this.Dispose();
            }
            catch
            {
            }
            finally
            {
                // Runs whether Close or Dispose succeeded or threw, so the process always ends
                // here with exit code -1.
                System.Environment.Exit(-1);
            }
        }

		#endregion
        
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStatus));
            this.label4 = new System.Windows.Forms.Label();
            this.m_lblSignalStatus = new System.Windows.Forms.Label();
            this.m_lblMCStatus = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_labelTitle = new System.Windows.Forms.Label();
            this.m_NotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.statusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label3 = new System.Windows.Forms.Label();
            this.m_listClientStatus = new System.Windows.Forms.ListBox();
            this.m_ContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 33);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "Sig Entity:";
            // 
            // m_lblSignalStatus
            // 
            this.m_lblSignalStatus.Location = new System.Drawing.Point(98, 33);
            this.m_lblSignalStatus.Name = "m_lblSignalStatus";
            this.m_lblSignalStatus.Size = new System.Drawing.Size(207, 21);
            this.m_lblSignalStatus.TabIndex = 12;
            this.m_lblSignalStatus.Text = "Unknown";
            // 
            // m_lblMCStatus
            // 
            this.m_lblMCStatus.Location = new System.Drawing.Point(98, 60);
            this.m_lblMCStatus.Name = "m_lblMCStatus";
            this.m_lblMCStatus.Size = new System.Drawing.Size(113, 21);
            this.m_lblMCStatus.TabIndex = 11;
            this.m_lblMCStatus.Text = "Stopped";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(24, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 21);
            this.label2.TabIndex = 10;
            this.label2.Text = "MC Status:";
            // 
            // m_labelTitle
            // 
            this.m_labelTitle.Location = new System.Drawing.Point(24, 9);
            this.m_labelTitle.Name = "m_labelTitle";
            this.m_labelTitle.Size = new System.Drawing.Size(281, 24);
            this.m_labelTitle.TabIndex = 8;
            this.m_labelTitle.Text = "Galdevia Video Component";
            // 
            // m_NotifyIcon
            // 
            this.m_NotifyIcon.ContextMenuStrip = this.m_ContextMenuStrip;
            this.m_NotifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("m_NotifyIcon.Icon")));
            this.m_NotifyIcon.Text = "Galdevia Video Component";
            this.m_NotifyIcon.DoubleClick += new System.EventHandler(this.m_NotifyIcon_DoubleClick);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(117, 48);
            // 
            // statusToolStripMenuItem
            // 
            this.statusToolStripMenuItem.Name = "statusToolStripMenuItem";
            this.statusToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.statusToolStripMenuItem.Text = "Status";
            this.statusToolStripMenuItem.Click += new System.EventHandler(this.statusToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "UI Client:";
            // 
            // m_listClientStatus
            // 
            this.m_listClientStatus.BackColor = System.Drawing.SystemColors.Control;
            this.m_listClientStatus.FormattingEnabled = true;
            this.m_listClientStatus.Location = new System.Drawing.Point(101, 89);
            this.m_listClientStatus.Name = "m_listClientStatus";
            this.m_listClientStatus.ScrollAlwaysVisible = true;
            this.m_listClientStatus.Size = new System.Drawing.Size(271, 82);
            this.m_listClientStatus.TabIndex = 15;
            // 
            // FormStatus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(384, 184);
            this.Controls.Add(this.m_listClientStatus);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.m_lblSignalStatus);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.m_labelTitle);
            this.Controls.Add(this.m_lblMCStatus);
            this.Controls.Add(this.label2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormStatus";
            this.Text = "Galdevia Video Component";
            this.Load += new System.EventHandler(this.FormStatus_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormStatus_FormClosing);
            this.Resize += new System.EventHandler(this.FormStatus_Resize);
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
            // Exceptions escaping the message loop, including those from the constructor, are
            // logged under the Application category instead of ending with an unhandled exception.
            try
            {
                Application.Run(new FormStatus());
            }
            catch (Exception ex)
            {
                AVCLogger.LoggerInstance.LogException(etAVCLogCat.GENERAL_CORE, ex);
            }
		}

        private void statusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Show();
            WindowState = FormWindowState.Normal;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Asks the controller to shut down instead of exiting directly. This form exits only
            // through VideoControlShutdownEvent or the retry timer.
            m_VideoCtrl.OnUIShutdownRequest();
        }

        /// <summary>
        /// Releases the resources used by the form.
        /// </summary>
        /// <param name="disposing">true if the contents of this Dialog should be disposed, and false if not.</param>
        protected override void Dispose(bool disposing)
        {
            // The container holds the tray icon and its context menu, so disposing it releases
            // them as well.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        private void FormStatus_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Don't exit on close..
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Only a user close is cancelled and turned into a hide. Other close reasons, such
                // as Windows shutting down, let the form close normally.
                e.Cancel = true;
                this.Hide();
            }
        }

        /// <summary>
        /// These helpers tag every message with the UI log category, so form messages can be
        /// filtered apart from the rest of the logger's output.
        /// </summary>
        private void UILogError(String sText)
        {
            m_Logger.LogError(etAVCLogCat.UI, sText);
        }

        private void UILogWarn(String sText)
        {
            m_Logger.LogWarn(etAVCLogCat.UI, sText);
        }

        private void UILogDebug(String sText)
        {
            m_Logger.LogDebug(etAVCLogCat.UI, sText);
        }

        private void UILogNotice(String sText)
        {
            m_Logger.LogNotice(etAVCLogCat.UI, sText);
        }


    }
}
