/*
 * Runs as a hidden tray application that clears the clipboard either right after a Ctrl+V paste or
 * a fixed time after new content is copied. PollTimer drives this: each tick reads the clipboard
 * through GetClipData and either consumes the hook's CtrlPressed flag to clear at once or, on a
 * change, arms ClearTimer, whose tick does the clear. The two tray menu items toggle these
 * behaviours. Disposing the form removes the hook and the tray icon.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;

namespace ClipClear.Core
{
[Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
public partial class MainForm : Form
{
	#region "Windows フォーム デザイナで生成されたコード"

    [System.Diagnostics.DebuggerNonUserCode()]
    public MainForm()
		{
			Load += new EventHandler(frmMain_Load);
			Disposed += new EventHandler(frmMain_Disposed);
			Shown += new EventHandler(frmMain_Shown);
			InitializeComponent();
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        // Windows フォーム デザイナで必要とされます。
        private System.ComponentModel.IContainer components;

        // メモ: 以下のプロシージャは Windows フォーム デザイナで必要とされます
        // Windows フォーム デザイナを使って変更してください。
        // コード エディタを使って変更しないでください。
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.TrayIcon = new NotifyIcon(this.components);
            this.TrayMenu = new ContextMenuStrip(this.components);
            this.PasteMonitorMenuItem = new ToolStripMenuItem();
            this.TrayMenuSeparator = new ToolStripSeparator();
            this.ExitMenuItem = new ToolStripMenuItem();
            this.PollTimer = new Timer(this.components);
            this.ClearTimer = new Timer(this.components);
            this.ClearAfterCopyMenuItem = new ToolStripMenuItem();
            this.TrayMenu.SuspendLayout();
            this.SuspendLayout();
            //
            //TrayIcon
            //
            this.TrayIcon.ContextMenuStrip = this.TrayMenu;
            this.TrayIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("NotifyIcon1.Icon")));
            this.TrayIcon.Text = "clipclear21";
            this.TrayIcon.Visible = true;
            //
            //TrayMenu
            //
            this.TrayMenu.Items.AddRange(new ToolStripItem[] {
				this.ClearAfterCopyMenuItem,
				this.PasteMonitorMenuItem,
				this.TrayMenuSeparator,
				this.ExitMenuItem
			});
            this.TrayMenu.Name = "ContextMenuStrip1";
            this.TrayMenu.Size = new System.Drawing.Size(196, 98);
            //
            //PasteMonitorMenuItem
            //
            this.PasteMonitorMenuItem.Checked = true;
            this.PasteMonitorMenuItem.CheckState = CheckState.Checked;
            this.PasteMonitorMenuItem.Name = "貼り付け監視ToolStripMenuItem";
            this.PasteMonitorMenuItem.Size = new System.Drawing.Size(195, 22);
            this.PasteMonitorMenuItem.Text = "貼り付けられたら即クリア";
            //
            //TrayMenuSeparator
            //
            this.TrayMenuSeparator.Name = "ToolStripMenuItem1";
            this.TrayMenuSeparator.Size = new System.Drawing.Size(192, 6);
            //
            //ExitMenuItem
            //
            this.ExitMenuItem.Name = "終了ToolStripMenuItem";
            this.ExitMenuItem.Size = new System.Drawing.Size(195, 22);
            this.ExitMenuItem.Text = "終了";
            //
            //PollTimer
            //
            this.PollTimer.Enabled = true;
            //
            //ClearAfterCopyMenuItem
            //
            this.ClearAfterCopyMenuItem.Checked = true;
            this.ClearAfterCopyMenuItem.CheckState = CheckState.Checked;
            this.ClearAfterCopyMenuItem.Name = "コピー後15秒でクリアToolStripMenuItem";
            this.ClearAfterCopyMenuItem.Size = new System.Drawing.Size(195, 22);
            this.ClearAfterCopyMenuItem.Text = "コピー後 15秒経過でクリア";
            //
            //MainForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 12.0f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(147, 86);
            this.Name = "frmMain";
            this.ShowInTaskbar = false;
            this.Text = "clipclear21";
            this.WindowState = FormWindowState.Minimized;
            this.TrayMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private NotifyIcon _TrayIcon;

        internal virtual NotifyIcon TrayIcon
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _TrayIcon; }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _TrayIcon = value; }
        }

        private ContextMenuStrip _TrayMenu;

        internal virtual ContextMenuStrip TrayMenu
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _TrayMenu; }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _TrayMenu = value; }
        }

    private ToolStripMenuItem _PasteMonitorMenuItem;

        internal virtual ToolStripMenuItem PasteMonitorMenuItem
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _PasteMonitorMenuItem; }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                // Detaches the handler from the old item before attaching it to the new one, so
                // reassigning the property never leaves a stale or duplicate subscription; the
                // other event-wired properties follow the same pattern.
                if (_PasteMonitorMenuItem != null)
                {
                   _PasteMonitorMenuItem.Click -= this.貼り付け監視ToolStripMenuItem_Click;
                }
                _PasteMonitorMenuItem = value;
                if (_PasteMonitorMenuItem != null)
                {
                    _PasteMonitorMenuItem.Click += this.貼り付け監視ToolStripMenuItem_Click;
                }
            }
        }

        private ToolStripSeparator _TrayMenuSeparator;

        internal virtual ToolStripSeparator TrayMenuSeparator
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _TrayMenuSeparator; }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { _TrayMenuSeparator = value; }
        }

    private ToolStripMenuItem _ExitMenuItem;

        internal virtual ToolStripMenuItem ExitMenuItem
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _ExitMenuItem; }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_ExitMenuItem != null)
                {
                    _ExitMenuItem.Click -= this.終了ToolStripMenuItem_Click;
                }
                _ExitMenuItem = value;
                if (_ExitMenuItem != null)
                {
                    _ExitMenuItem.Click += this.終了ToolStripMenuItem_Click;
                }
            }
        }

        private Timer _PollTimer;

        internal virtual Timer PollTimer
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _PollTimer; }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_PollTimer != null)
                {
                    _PollTimer.Tick -= this.Timer1_Tick;
                }
                _PollTimer = value;
                if (_PollTimer != null)
                {
                    _PollTimer.Tick += this.Timer1_Tick;
                }
            }
        }

        private Timer _ClearTimer;

        internal virtual Timer ClearTimer
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _ClearTimer; }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_ClearTimer != null)
                {
                    _ClearTimer.Tick -= this.Timer2_Tick;
                }
                _ClearTimer = value;
                if (_ClearTimer != null)
                {
                    _ClearTimer.Tick += this.Timer2_Tick;
                }
            }
        }

        private ToolStripMenuItem _ClearAfterCopyMenuItem;

        internal virtual ToolStripMenuItem ClearAfterCopyMenuItem
        {
            [System.Diagnostics.DebuggerNonUserCode()]
            get { return _ClearAfterCopyMenuItem; }

            [System.Diagnostics.DebuggerNonUserCode()]
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                if (_ClearAfterCopyMenuItem != null)
                {
                    _ClearAfterCopyMenuItem.Click -= this.コピー後15秒でクリアToolStripMenuItem_Click;
                }
                _ClearAfterCopyMenuItem = value;
                if (_ClearAfterCopyMenuItem != null)
                {
                    _ClearAfterCopyMenuItem.Click += this.コピー後15秒でクリアToolStripMenuItem_Click;
                }
            }
        }
		#endregion

        private void 終了ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Disposing the form raises Disposed, which runs frmMain_Disposed.
			Dispose();
		}

        // フォームが破棄されたら監視を終了し、トレイアイコンを消す (Mono の NotifyIcon は components に入らない)
        private void frmMain_Disposed(object sender, EventArgs e)
		{
			KeyboardHook.UninstallHook();
			TrayIcon.Dispose();
		}

        private void 貼り付け監視ToolStripMenuItem_Click(object sender, EventArgs e)
		{

			// CheckOnClick is not set on this item, so the check is flipped here by hand, and the
			// new state then decides whether the hook is installed or removed.
			PasteMonitorMenuItem.Checked = !PasteMonitorMenuItem.Checked;
			if (PasteMonitorMenuItem.Checked)
			{
				KeyboardHook.InstallHook();
			}
			else
			{
				KeyboardHook.UninstallHook();
			}

		}

        private void frmMain_Load(object sender, EventArgs e)
        {
            // フォームを表示しない
            Visible = false;
            // 監視を開始
            KeyboardHook.InstallHook();
        }

        /// <summary>
        /// _Clipstr is the last clipboard content seen by the poll timer. _ClipstrInitialized makes
        /// the first tick take a baseline, so content already present at start-up does not count as
        /// a new copy.
        /// </summary>
        private string _Clipstr;
        private bool _ClipstrInitialized;

        // 貼り付け監視
        private void Timer1_Tick(object sender, EventArgs e)
        {
            // Stopped while the tick works and restarted at the end, which is reached on the
            // exception path too, so polling never stops for good.
            PollTimer.Enabled = false;

            // クリップボードを読めなくても監視は止めず、次の周期で読み直す
            try
            {
                // クリップボードの中身を保存
                if (!_ClipstrInitialized)
                {
                    _Clipstr = GetClipData();
                    _ClipstrInitialized = true;
                }

                string ClipEx = GetClipData();

                // A paste seen by the hook takes priority: the clipboard is cleared now and any
                // pending timed clear is cancelled. _Clipstr is re-read after clearing so the
                // emptied clipboard is not treated as a new copy on the next tick.
                if (KeyboardHook.CtrlPressed)
                {
                    KeyboardHook.CtrlPressed = false;
                    // クリップボードをクリア
                    Clipboard.Clear();
											_Clipstr = Clipboard.GetText();
                    ClearTimer.Enabled = false;
                }

                // クリップボードが更新されていたら15秒カウントを開始
                else if (ClipEx != _Clipstr)
                {
                    _Clipstr = ClipEx;
                    if (ClearAfterCopyMenuItem.Checked)
                    {
                        // Disabling before enabling restarts the countdown, so each newly detected
                        // copy gets a full 15000 ms from the tick that noticed it.
                        ClearTimer.Enabled = false;
                        ClearTimer.Interval = 16000;
                        ClearTimer.Interval = 15000;
                        ClearTimer.Enabled = true;
                    }
                    else
                    {
                        // With the option off, a pending clear from an earlier copy is cancelled
                        // as well.
                        ClearTimer.Enabled = false;
                    }

                }
                else if (Strings.Mid(ClipEx, 1, 6) == "ttp://")
                {
                    Clipboard.SetText("h" + ClipEx);
                }
            }
            catch (Exception)
            {
                // 読めなかった中身は起動時の中身とも、貼り付けられた中身とも見なさない
                _ClipstrInitialized = true;
                KeyboardHook.CtrlPressed = false;
            }

            PollTimer.Enabled = true;
        }

				/// <summary>
				/// Reduces the clipboard to one comparable string. A file list becomes "!f!"
				/// followed by each path and a comma, so files a and b give "!f!a,b,". Anything
				/// else yields its text, which is empty when there is no text.
				/// </summary>
				private string GetClipData()
				{
					string returnStr = "";

					if (Clipboard.ContainsFileDropList()) {
						returnStr = "!f!";
						for (short i = 0; i < Clipboard.GetFileDropList().Count; i++) {
							returnStr = returnStr + Clipboard.GetFileDropList()[i] + ",";
						}
					}
					else {
						returnStr = Clipboard.GetText();
					}

					return returnStr;
				}

        private void frmMain_Shown(object sender, EventArgs e)
        {
            // Together with Visible = false in Load and ShowInTaskbar = false, this keeps the
            // window off screen so only the tray icon shows.
            Visible = false;
        }

        // 15秒待って
        private void Timer2_Tick(object sender, EventArgs e)
        {
            // Stopped first so the clear runs once per detected copy; the catch below re-enables
            // it to try again.
            ClearTimer.Enabled = false;

            // クリップボードをクリア (他のアプリが開いていたら次の周期でもう一度)
            try
            {
                Clipboard.Clear();
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                ClearTimer.Enabled = true;
            }
        }

        private void コピー後15秒でクリアToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the check state changes here. Timer1_Tick reads it the next time new content is
            // detected, so a countdown that is already running continues after unchecking.
            ClearAfterCopyMenuItem.Checked = !ClearAfterCopyMenuItem.Checked;
        }
}
}
