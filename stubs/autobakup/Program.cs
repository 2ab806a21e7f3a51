// Stand-in for autobakup.exe, the outside backup program that Z total starts as "autobakup.exe -auto".
// It copies the database file named by the "database" setting in autobakup.exe.config (environment variables
// such as %RALVOLIX_DATA% are expanded) into the "backupdirectory" folder, as <name>_yyyyMMdd_HHmmss<ext>,
// and says what it copied.
using System;
using System.Configuration;
using System.IO;

static class Program
{
    static int Main(string[] args)
    {
        string sDatabase = Environment.ExpandEnvironmentVariables(ConfigurationManager.AppSettings["database"]);
        string sBackup = ConfigurationManager.AppSettings["backupdirectory"];
        try
        {
            Directory.CreateDirectory(sBackup);
            string sTarget = Path.Combine(sBackup, Path.GetFileNameWithoutExtension(sDatabase)
                + DateTime.Now.ToString("_yyyyMMdd_HHmmss") + Path.GetExtension(sDatabase));
            File.Copy(sDatabase, sTarget, true);
            Console.WriteLine("Backup " + string.Join(" ", args) + ": " + sDatabase + " -> " + sTarget + " (" + new FileInfo(sTarget).Length + " bytes)");
            return 0;
        }
        catch (Exception ex)
        {
            Console.WriteLine("Backup failed: " + ex.Message);
            return 1;
        }
    }
}
