/*
 * Sets WinForms rendering defaults, starts a plugin runtime that loads bundles from a folder
 * relative to the executable, and runs the first Form service it offers as the main window.
 */
using System;
using System.IO;
using System.Windows.Forms;
using UIShell.OSGi;

namespace Startup;

class Program
{
    private static void SetVisualApplicationSettings()
    {
        Application.SetCompatibleTextRenderingDefault(false);
        Application.EnableVisualStyles();

        var toolStripRenderer = new ToolStripProfessionalRenderer();
        toolStripRenderer.ColorTable.UseSystemColors = true;
        ToolStripManager.Renderer = toolStripRenderer;
    }

    [STAThread]
    private static void Main(string[] args)
    {
        SetVisualApplicationSettings();
        // Path.GetFullPath resolves the relative plugins path against the current directory, so
        // this anchors it to the executable's folder.
        Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        var pluginsPath = @"..\DockPanelShell\Output\Plugins";
        using var bundleRuntime = new BundleRuntime();
        bundleRuntime.Framework.Options.PluginsDirectoryName = Path.GetFullPath(pluginsPath);
        bundleRuntime.Start();

        var form = bundleRuntime.GetFirstOrDefaultService<Form>();

        // With no Form service the program exits, and the using declaration still disposes the
        // runtime.
        if (form is null)
        {
            return;
        }

        Application.Run(form);
    }
}
