/*
 * Turns the calendar views of chosen Notes databases into iCalendar files. The window's handlers
 * only store the chosen databases, output folder and empty-view setting in Program's static
 * fields. ConvertCalendars reads those same fields, so callers such as the tests must set them
 * first. Each calendar view becomes one file holding at most ten events.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Domino;

namespace LotusNotesToICS
{
    public class MergeForm : Form
    {
        public MergeForm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            var lstFiles = new ListBox { Bounds = new Rectangle(12, 12, 360, 100) };
            var btnAdd = new Button { Text = "Add", Location = new Point(380, 12) };
            var txtOutput = new TextBox { Bounds = new Rectangle(12, 120, 360, 20) };
            var btnBrowse = new Button { Text = "Browse", Location = new Point(380, 118) };
            var chkIgnoreEmpty = new CheckBox { Text = "Ignore empty calendar", Checked = Program.isIgnoreEmpty, Bounds = new Rectangle(12, 150, 200, 24) };
            var btnConvert = new Button { Text = "Convert", Location = new Point(380, 150) };
            btnAdd.Click += (s, e) =>
            {
                using (var dlg = new OpenFileDialog { Filter = "Lotus Notes database (*.nsf)|*.nsf", Multiselect = true })
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                        foreach (string file in dlg.FileNames)
                        {
                            Program.arrLN.Add(file);
                            lstFiles.Items.Add(file);
                        }
            };
            btnBrowse.Click += (s, e) =>
            {
                using (var dlg = new FolderBrowserDialog())
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                        txtOutput.Text = dlg.SelectedPath;
            };
            txtOutput.TextChanged += (s, e) => Program.outputLocation = txtOutput.Text;
            chkIgnoreEmpty.CheckedChanged += (s, e) => Program.isIgnoreEmpty = chkIgnoreEmpty.Checked;
            btnConvert.Click += (s, e) =>
            {
                if (Program.arrLN.Count == 0 || Program.outputLocation.Length == 0)
                {
                    MessageBox.Show(this, "Add a database and choose an output folder first.");
                    return;
                }
                bool trialCut;
                int written = ConvertCalendars(out trialCut);
                if (trialCut)
                    MessageBox.Show(this, Program.MESS);
                MessageBox.Show(this, written + " file(s) written to " + Program.outputLocation);
            };
            Controls.AddRange(new Control[] { lstFiles, btnAdd, txtOutput, btnBrowse, chkIgnoreEmpty, btnConvert });
            ClientSize = new Size(470, 185);
            Text = "Lotus Notes to ICS";
        }

        public static int ConvertCalendars(out bool trialCut)
        {
            trialCut = false;
            int written = 0;
            var session = new NotesSession();
            session.Initialize(string.Empty);
            foreach (string file in Program.arrLN)
            {
                NotesDatabase db = session.GetDatabase(string.Empty, file, false);
                Program.outputFolderLocation = Path.Combine(Program.outputLocation, Path.GetFileNameWithoutExtension(file));
                foreach (IView view in (object[])db.Views)
                {
                    if (!view.IsCalendar)
                        continue;
                    NotesViewNavigator nav = view.CreateViewNav();
                    if (nav.Count == 0 && Program.isIgnoreEmpty)
                        continue;
                    // Set when any written view holds more than ten documents, because the loop
                    // below keeps only the first ten; the Convert handler then shows Program.MESS.
                    trialCut |= nav.Count > 10;
                    string ics = "BEGIN:VCALENDAR\r\nVERSION:2.0\r\nPRODID:-//LotusNotesToICS//EN\r\n";
                    NotesViewEntry entry = nav.GetFirstDocument();
                    for (int i = 0; i < 10 && entry != null; i++, entry = nav.GetNextDocument(entry))
                        ics += string.Format(CultureInfo.InvariantCulture, "BEGIN:VEVENT\r\nUID:{0}\r\nDTSTAMP:{1:yyyyMMdd'T'HHmmss'Z'}\r\nSUMMARY:{2}\r\nDTSTART:{3:yyyyMMdd'T'HHmmss}\r\nDTEND:{4:yyyyMMdd'T'HHmmss}\r\nLOCATION:{5}\r\nEND:VEVENT\r\n",
                            Guid.NewGuid(), DateTime.UtcNow, Item(entry.Document, "Subject"), Item(entry.Document, "StartDateTime"), Item(entry.Document, "EndDateTime"), Item(entry.Document, "Location"));
                    Directory.CreateDirectory(Program.outputFolderLocation);
                    // Files are written to outputLocation/<database name>/<view name>.<outType>,
                    // and a second view with the same name overwrites the first.
                    File.WriteAllText(Path.Combine(Program.outputFolderLocation, view.Name + "." + Program.outType), ics + "END:VCALENDAR\r\n");
                    written++;
                }
            }
            return written;
        }

        /// <summary>
        /// Returns only the first value of a multi-valued item.
        /// </summary>
        private static object Item(NotesDocument doc, string name)
        {
            return ((object[])doc.GetItemValue(name))[0];
        }
    }
}
