/*
 * Copies the test assembly into the shell's plugins folder, runs Startup's entry point and asserts
 * that a ShellTest form was shown, which OnShown records before closing it.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class ShellTest : Form
{
    /// <summary>
    /// Static, because the form that gets shown need not be the test's own instance.
    /// </summary>
    private static bool shown;

    protected override void OnShown(EventArgs e)
    {
        shown = true;
        Close();
    }

    [Fact]
    public void RunsFormServedByPlugin()
    {
        var plugins = Directory.CreateDirectory(@"..\DockPanelShell\Output\Plugins").FullName;
        File.Copy("Tests.dll", Path.Combine(plugins, "Tests.dll"), true);
        Directory.SetCurrentDirectory("..");
        Assembly.Load("Startup").EntryPoint.Invoke(null, new object[] { null });
        Assert.True(shown);
    }
}
