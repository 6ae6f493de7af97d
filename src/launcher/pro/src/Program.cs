/*
 * Starts the bundled Node server script in a hidden process and exits without waiting, returning
 * 0, or shows an error dialog and returns 1 when a file is missing or the start throws.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

// Launcher específico de Auto Ducking. Sólo lanza Node.exe con Auto Ducking.
internal static class Program
{
    [STAThread]
    private static int Main()
    {
        // The executable's folder, so paths resolve even when launched from another working
        // directory.
        string appDir = AppDomain.CurrentDomain.BaseDirectory;
        string node = Path.Combine(appDir, "tools", "node.exe");
        string server = Path.Combine(appDir, "server.mjs");

        if (!File.Exists(node) || !File.Exists(server))
        {
            MessageBox.Show(
                "No se han encontrado los archivos necesarios para abrir Auto Ducking.",
                "Zenvenix Autoducking Pro",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
            return 1;
        }

        try
        {
            ProcessStartInfo psi = new ProcessStartInfo();
            psi.FileName = node;
            // Quoted so that a path containing spaces stays one argument.
            psi.Arguments = "\"" + server + "\"";
            psi.WorkingDirectory = appDir;
            // Must be false for the environment variables and the hidden window to apply.
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            psi.WindowStyle = ProcessWindowStyle.Hidden;
            // Prepends the bundled tools folder so the child searches it before the system PATH.
            psi.EnvironmentVariables["PATH"] = Path.Combine(appDir, "tools") + ";" + Environment.GetEnvironmentVariable("PATH");
            psi.EnvironmentVariables["AUTO_OPEN_BROWSER"] = "1";
            psi.EnvironmentVariables["ZENVENIX_EDITION"] = "pro";
            Process.Start(psi);
            return 0;
        }
        catch (Exception ex)
        {
            MessageBox.Show(
                "No se ha podido abrir Auto Ducking.\n\n" + ex.Message,
                "Zenvenix Autoducking Pro",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
            return 1;
        }
    }
}
