// Stand-in for ezFSyncC.exe, the outside synchronisation client that Z total and FormSync start as
// "ezFSyncC.exe -auto". It records that a synchronisation ran by appending a line to sync.log in the
// working folder, and prints which run this is.
using System;
using System.IO;

static class Program
{
    static int Main(string[] args)
    {
        try
        {
            File.AppendAllText("sync.log", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " sync " + string.Join(" ", args)
                + " from " + Environment.MachineName + Environment.NewLine);
            Console.WriteLine("Synchronisation run " + File.ReadAllLines("sync.log").Length + " recorded at " + DateTime.Now.ToString("HH:mm:ss"));
            return 0;
        }
        catch (Exception ex)
        {
            Console.WriteLine("Synchronisation failed: " + ex.Message);
            return 1;
        }
    }
}
