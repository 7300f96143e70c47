/*
 * Runs the application as the program starts it, then checks the tray menu texts, the keyboard
 * hook handle and that Exit ends the run. Run blocks this thread until exit, so a timer ticking
 * inside its message loop takes the readings and then clicks Exit.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ClipClear.Core;
using ClipClear.Host;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AppStartTests
{
    [Fact]
    public void RunShowsTrayMenuAndExitEndsRun()
    {
        MainForm form = null;
        string[] menu = null;
        int hookHandle = 0;
        var started = new Timer { Interval = 500, Enabled = true };
        started.Tick += (sender, e) =>
        {
            // Disposing the timer first keeps this tick from running a second time.
            started.Dispose();
            form = AppServices.Forms.MainForm;
            menu = form.TrayMenu.Items.Cast<ToolStripItem>()
                .Select(item => item is ToolStripMenuItem m ? m.Text + (m.Checked ? " ✓" : "") : "-").ToArray();
            hookHandle = KeyboardHook.HookHandle;
            form.ExitMenuItem.PerformClick();
        };

        AppServices.Application.Run(new string[0]);

        Assert.Equal(new[] { "コピー後 15秒経過でクリア ✓", "貼り付けられたら即クリア ✓", "-", "終了" }, menu);
        Assert.NotEqual(0, hookHandle);
        Assert.True(form.IsDisposed);
    }
}
