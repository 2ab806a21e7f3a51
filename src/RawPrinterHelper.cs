/*
 * Prints a string as raw bytes on the printer named by Program.m_sPrinterName. The string goes
 * into an unmanaged ANSI buffer, then the printer is opened, a RAW document and one page are
 * started, and the buffer is written. The page, the document and the printer handle are then
 * closed in reverse order. The result is true only when the write call succeeded.
 */
using System;
using System.Runtime.InteropServices;

namespace RALVOLIX
{
    /// <summary>
    /// Sends control bytes (drawer kick, paper cut) raw to the receipt printer Program.m_sPrinterName
    /// through winspool, bypassing the printer driver.
    /// </summary>
    public class RawPrinterHelper
    {
        /// <summary>
        /// Sequential ANSI layout marshals these fields as the level 1 document info that
        /// StartDocPrinter reads, so their order must stay as it is.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        class DOCINFOA
        {
            public string pDocName;
            public string pOutputFile;
            public string pDataType;
        }

        [DllImport("winspool.drv", EntryPoint = "OpenPrinterA", CharSet = CharSet.Ansi, ExactSpelling = true)]
        static extern bool OpenPrinter(string szPrinter, out IntPtr hPrinter, IntPtr pd);
        [DllImport("winspool.drv", EntryPoint = "ClosePrinter", ExactSpelling = true)]
        static extern bool ClosePrinter(IntPtr hPrinter);
        [DllImport("winspool.drv", EntryPoint = "StartDocPrinterA", CharSet = CharSet.Ansi, ExactSpelling = true)]
        static extern bool StartDocPrinter(IntPtr hPrinter, int level, [In] DOCINFOA di);
        [DllImport("winspool.drv", EntryPoint = "EndDocPrinter", ExactSpelling = true)]
        static extern bool EndDocPrinter(IntPtr hPrinter);
        [DllImport("winspool.drv", EntryPoint = "StartPagePrinter", ExactSpelling = true)]
        static extern bool StartPagePrinter(IntPtr hPrinter);
        [DllImport("winspool.drv", EntryPoint = "EndPagePrinter", ExactSpelling = true)]
        static extern bool EndPagePrinter(IntPtr hPrinter);
        [DllImport("winspool.drv", EntryPoint = "WritePrinter", ExactSpelling = true)]
        static extern bool WritePrinter(IntPtr hPrinter, IntPtr pBytes, int dwCount, out int dwWritten);

        public static bool SendStringToPrinter(string szString)
        {
            IntPtr hPrinter;
            IntPtr pBytes = Marshal.StringToCoTaskMemAnsi(szString);
            int dwWritten = 0;
            bool bSuccess = false;
            DOCINFOA di = new DOCINFOA();
            di.pDocName = "RALVOLIX raw";
            // The RAW data type makes the spooler pass the bytes through unchanged.
            di.pDataType = "RAW";
            if (OpenPrinter(Program.m_sPrinterName, out hPrinter, IntPtr.Zero))
            {
                if (StartDocPrinter(hPrinter, 1, di))
                {
                    if (StartPagePrinter(hPrinter))
                    {
                        // szString.Length is used as the byte count, which matches the ANSI buffer
                        // only when each character converts to a single byte.
                        bSuccess = WritePrinter(hPrinter, pBytes, szString.Length, out dwWritten);
                        // Each End or Close call runs only after its matching Start or Open
                        // succeeded, undoing them in reverse order.
                        EndPagePrinter(hPrinter);
                    }
                    EndDocPrinter(hPrinter);
                }
                ClosePrinter(hPrinter);
            }
            // The buffer from StringToCoTaskMemAnsi is freed here on every path, whether the
            // printer opened or not.
            Marshal.FreeCoTaskMem(pBytes);
            return bSuccess;
        }
    }
}
