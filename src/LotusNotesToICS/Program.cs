/*
 * Starts a Windows Forms application and runs MergeForm as its main window until it closes. The
 * static class also holds mutable, process-wide settings that any code in the application can read
 * or change: output locations, an output type that defaults to "ics", the ignore-empty flag, and
 * PST source and target state.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Globalization;

namespace LotusNotesToICS
{
    static class Program
    {
        /// <summary>
        /// Lowercasing first matters because ToTitleCase leaves all-uppercase words unchanged. For
        /// example, "MY CALENDAR" becomes "My Calendar". A null title throws.
        /// </summary>
        public static string ToTitleCase(this string title)
        {
            return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(title.ToLower());
        }

        public static string MESS =
            "Top 10 Messages for each folder will be processed in Trial version. " + Environment.NewLine +
            "Click on Buy now to purchase the full version.";
        public static string outputLocation = string.Empty;
        public static string outputFolderLocation = string.Empty;
        public static string pstOutputType = string.Empty;

        public static ArrayList arrLN = new ArrayList();

        public static ArrayList arrFiles = new ArrayList();
        public static string outType = "ics";

        //Ignore empty calendar
        public static bool isIgnoreEmpty = true;

        // PST
        public static string FromPST = string.Empty;
        /// <summary>
        /// Both PST target fields stay null until other code assigns them.
        /// </summary>
        public static Aspose.Email.Storage.Pst.PersonalStorage toPST = null;
        public static Aspose.Email.Storage.Pst.FolderInfo toRootFolder = null;
        public static string toPSTFileName = string.Empty;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both calls must run before any window or control is created.
            // SetCompatibleTextRenderingDefault throws otherwise.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MergeForm());
        }
    }
}
