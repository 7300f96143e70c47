using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using ClipClear.Core;
using ClipClear.Host;
using Xunit;

// Each test runs the form as the program creates it, and pumps its timers on the test's thread.
public class ClipboardJobTests
{
    static MainForm StartForm()
    {
        var form = AppServices.Forms.MainForm;
        form.Show();
        Pump(() => false, 500); // the first poll takes the clipboard as already seen
        return form;
    }

    /// <summary>
    /// Polls done every 20 ms while handling pending messages, then returns its final value, so a
    /// condition met right at the deadline still counts. A timeout returns false instead of
    /// throwing, which lets () =&gt; false serve as a plain wait.
    /// </summary>
    static bool Pump(Func<bool> done, int milliseconds)
    {
        var watch = Stopwatch.StartNew();
        while (!done() && watch.ElapsedMilliseconds < milliseconds)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        return done();
    }

    /// <summary>
    /// Both checks are needed, since a copied file list leaves the text empty without being
    /// cleared.
    /// </summary>
    static bool Cleared() => Clipboard.GetText() == "" && !Clipboard.ContainsFileDropList();

    static void PressCtrlV() => Process.Start("xdotool", "key ctrl+v").WaitForExit();

    [Fact]
    public void CopyIsClearedFifteenSecondsLater()
    {
        var copies = new Action[]
        {
            () => Clipboard.SetText("secret"),
            () => Clipboard.SetFileDropList(new StringCollection { "/tmp/a.txt", "/tmp/b.txt" }),
        };
        foreach (var copy in copies)
        {
            using (StartForm())
            {
                copy();
                var watch = Stopwatch.StartNew();
                Assert.True(Pump(Cleared, 20000));
                // The window around 15 seconds allows for the delay before a poll notices the copy
                // and for the 20 ms pump step.
                Assert.InRange(watch.Elapsed.TotalSeconds, 14.5, 17);
            }
        }
    }

    [Fact]
    public void PollingGoesOnAfterAnotherProgramCopiesWhatCannotBeRead()
    {
        using (var form = StartForm())
        {
            // an image copied by another program: Mono's clipboard throws when it is read
            Process.Start("sh", "-c \"printf x | xclip -selection clipboard -t image/png\"").WaitForExit();
            // Lets a poll meet the unreadable content before the next copy is made.
            Pump(() => false, 500);
            Clipboard.SetText("copied after it");
            // The timer starting proves that a poll still ran and saw this later copy.
            Assert.True(Pump(() => form.ClearTimer.Enabled, 1000));
        }
    }

    [Fact]
    public void ClearAfterCopySwitchTurnsTheClearOffAndOn()
    {
        using (var form = StartForm())
        {
            form.ClearAfterCopyMenuItem.PerformClick();
            Assert.False(form.ClearAfterCopyMenuItem.Checked);
            Clipboard.SetText("kept");
            Assert.False(Pump(() => form.ClearTimer.Enabled, 1000));

            form.ClearAfterCopyMenuItem.PerformClick();
            Assert.True(form.ClearAfterCopyMenuItem.Checked);
            Clipboard.SetText("cleared later");
            Assert.True(Pump(() => form.ClearTimer.Enabled, 1000));
        }
    }

    [Fact]
    public void CtrlVClearsAtOnceAndStopsThePendingClear()
    {
        using (var form = StartForm())
        {
            Clipboard.SetText("pasted");
            Assert.True(Pump(() => form.ClearTimer.Enabled, 1000));

            PressCtrlV();
            Assert.True(Pump(Cleared, 1000));
            Assert.False(form.ClearTimer.Enabled);
        }
    }

    [Fact]
    public void PasteMonitorSwitchUninstallsAndInstallsTheHook()
    {
        using (var form = StartForm())
        {
            form.PasteMonitorMenuItem.PerformClick();
            Assert.False(form.PasteMonitorMenuItem.Checked);
            Clipboard.SetText("not watched");
            Pump(() => false, 300);
            PressCtrlV();
            // With the hook off, Ctrl+V clears nothing, and the 15-second clear is still far off.
            Assert.False(Pump(Cleared, 1000));

            form.PasteMonitorMenuItem.PerformClick();
            Assert.True(form.PasteMonitorMenuItem.Checked);
            PressCtrlV();
            // The text copied above is still there, so a paste alone shows that the hook is back.
            Assert.True(Pump(Cleared, 1000));
        }
    }

    [Fact]
    public void TtpUrlBecomesHttp()
    {
        using (StartForm())
        {
            Clipboard.SetText("ttp://example.com/");
            Assert.True(Pump(() => Clipboard.GetText() == "http://example.com/", 1000));

            Clipboard.SetText("example.com ttp://");
            Pump(() => false, 500);
            Assert.Equal("example.com ttp://", Clipboard.GetText());
        }
    }
}
