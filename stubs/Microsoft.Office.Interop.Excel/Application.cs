// Stand-in for Excel's Application, Workbooks, Workbook and Sheets (COM automation; Excel, the host
// program, is not here). A workbook made from a template takes the template's sheets (by name, from
// its xl/workbook.xml) and keeps what the code writes. While the application is visible, every
// sheet is written, after each change, as tab-separated text to
// <EXCEL_STANDIN_DIR or the temp folder>/<workbook>_<sheet>.tsv, the workbook being named after its
// template with a number, as Excel names it (tonghop_kinh1).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public interface _Application
    {
        bool Visible { get; set; }
        Workbooks Workbooks { get; }
    }

    public class Application : _Application
    {
        private bool visible;

        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        public Workbooks Workbooks { get; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                foreach (Workbook book in Workbooks.Books)
                {
                    foreach (Worksheet sheet in book.Worksheets.List)
                    {
                        sheet.Changed();
                    }
                }
            }
        }

        // Excel takes either separator in a path; here the backslashes the code writes become the
        // platform's separator.
        internal static string LocalPath(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }
    }

    public class Workbooks
    {
        internal readonly List<Workbook> Books = new List<Workbook>();
        private readonly Application application;

        internal Workbooks(Application application)
        {
            this.application = application;
        }

        public Workbook Add(object Template)
        {
            string path = Application.LocalPath((string)Template);
            if (!File.Exists(path))
            {
                throw new COMException("Sorry, we couldn't find " + Template + ". Is it possible it was moved, renamed or deleted?");
            }
            List<string> names;
            using (ZipArchive zip = new ZipArchive(File.OpenRead(path), ZipArchiveMode.Read))
            using (Stream xml = zip.GetEntry("xl/workbook.xml").Open())
            {
                names = XDocument.Load(xml).Descendants().Where(x => x.Name.LocalName == "sheet")
                    .Select(x => (string)x.Attribute("name")).ToList();
            }
            string stem = Path.GetFileNameWithoutExtension(path);
            Workbook book = new Workbook(application, stem + (Books.Count(b => b.Stem == stem) + 1), stem);
            foreach (string name in names)
            {
                book.Worksheets.List.Add(new Worksheet(book, name));
            }
            Books.Add(book);
            foreach (Worksheet sheet in book.Worksheets.List)
            {
                sheet.Changed();
            }
            return book;
        }
    }

    public interface _Workbook
    {
        Sheets Worksheets { get; }
    }

    public class Workbook : _Workbook
    {
        internal readonly Application Application;
        internal readonly string Name;
        internal readonly string Stem;

        internal Workbook(Application application, string name, string stem)
        {
            Application = application;
            Name = name;
            Stem = stem;
            Worksheets = new Sheets();
        }

        public Sheets Worksheets { get; }
    }

    public class Sheets
    {
        internal readonly List<Worksheet> List = new List<Worksheet>();

        // Index is 1-based, or a sheet name.
        public Worksheet this[object Index]
        {
            get
            {
                Worksheet sheet = Index is string name ? List.FirstOrDefault(s => s.Name == name)
                    : Convert.ToInt32(Index) >= 1 && Convert.ToInt32(Index) <= List.Count ? List[Convert.ToInt32(Index) - 1] : null;
                if (sheet == null)
                {
                    throw new COMException("Invalid index.");
                }
                return sheet;
            }
        }
    }
}
