// Stand-in for the Lotus Notes client's COM API, which can't run here: it reads a database from a
// text file in the format that README.md gives.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Domino
{
    public class NotesSession
    {
        /// <summary>
        /// Does nothing with the password, whereas the Notes client's Initialize opens the session
        /// with the user ID's password.
        /// </summary>
        public void Initialize(string password) { }

        public NotesDatabase GetDatabase(string server, string file, bool createOnFail)
        {
            var db = new NotesDatabase();
            foreach (string line in File.ReadAllLines(file))
            {
                string[] fields = line.Split('|');
                NotesView view = db.views.Find(v => v.Name == fields[0]);
                if (view == null)
                    db.views.Add(view = new NotesView { Name = fields[0], IsCalendar = bool.Parse(fields[1]) });
                if (fields.Length > 2)
                    view.nav.entries.Add(new NotesViewEntry { Document = new NotesDocument { fields = fields } });
            }
            return db;
        }
    }

    public class NotesDatabase
    {
        internal List<NotesView> views = new List<NotesView>();

        public object Views { get { return views.ToArray(); } }
    }

    public class NotesView : IView
    {
        internal NotesViewNavigator nav = new NotesViewNavigator();

        public bool IsCalendar { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Ignores the cache size and returns one shared navigator, whereas Notes builds a new
        /// navigator on each call.
        /// </summary>
        public NotesViewNavigator CreateViewNav(int lCacheSize = 0)
        {
            return nav;
        }
    }

    public class NotesViewNavigator
    {
        internal List<NotesViewEntry> entries = new List<NotesViewEntry>();

        public int Count { get { return entries.Count; } }

        public NotesViewEntry GetFirstDocument()
        {
            return GetNextDocument(null);
        }

        public NotesViewEntry GetNextDocument(NotesViewEntry entry)
        {
            int next = entries.IndexOf(entry) + 1;
            return next < Count ? entries[next] : null;
        }
    }

    public class NotesViewEntry
    {
        public NotesDocument Document { get; internal set; }
    }

    public class NotesDocument
    {
        static readonly string[] items = { "Subject", "StartDateTime", "EndDateTime", "Location" };
        internal string[] fields;

        public object GetItemValue(string name)
        {
            string value = fields[Array.IndexOf(items, name) + 2];
            return new object[] { name.EndsWith("DateTime") ? (object)DateTime.Parse(value, CultureInfo.InvariantCulture) : value };
        }
    }
}
