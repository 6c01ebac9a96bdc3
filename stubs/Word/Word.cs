// Stand-in for Microsoft Word's COM interop (Microsoft.Office.Interop.Word). Word is a host
// program reached through COM, which does not exist here. This keeps only the members that
// InvLRpt.MakeReport calls and what it puts into the document, in order; setting Visible to true
// shows the document the way this machine can: as plain text on standard output.
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Word
{
    public enum WdSeekView { wdSeekMainDocument, wdSeekCurrentPageFooter }
    public enum WdParagraphAlignment { wdAlignParagraphLeft, wdAlignParagraphCenter }
    public enum WdLineSpacing { wdLineSpaceSingle }
    public enum WdAutoFitBehavior { wdAutoFitContent }
    public enum WdRowAlignment { wdAlignRowCenter }

    public class Application
    {
        Document doc;
        bool visible;

        public Application()
        {
            Documents = new Documents(this);
            ActiveWindow = new Window();
            Selection = new Selection(this);
        }

        public Documents Documents { get; private set; }
        public Window ActiveWindow { get; private set; }
        public Selection Selection { get; private set; }
        public bool ScreenUpdating { get; set; }
        internal Document ActiveDocument { get { return doc; } set { doc = value; } }

        /// <summary>
        /// Empty in this stub, whereas Word's ScreenRefresh redraws its window.
        /// </summary>
        public void ScreenRefresh() { }

        public float InchesToPoints(float inches) { return inches * 72F; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                // Word's Visible shows or hides the application window; this stub instead writes
                // the active document as text to standard output when set to true with a document
                // open.
                if (value && doc != null)
                    doc.Show(Console.Out);
            }
        }
    }

    public class Documents
    {
        readonly Application app;
        internal Documents(Application app) { this.app = app; }

        public Document Add()
        {
            app.ActiveDocument = new Document();
            return app.ActiveDocument;
        }
    }

    public class Window
    {
        public Pane ActivePane { get; } = new Pane();
    }

    public class Pane
    {
        public View View { get; } = new View();
    }

    public class View
    {
        public WdSeekView SeekView { get; set; }
    }

    public class Font
    {
        public int Bold { get; set; }
        public float Size { get; set; }
    }

    public class ParagraphFormat
    {
        public WdParagraphAlignment Alignment { get; set; }
        public int SpaceAfterAuto { get; set; }
        public int SpaceBeforeAuto { get; set; }
        public WdLineSpacing LineSpacingRule { get; set; }
        public float LineUnitAfter { get; set; }
        public float LineUnitBefore { get; set; }
    }

    public class Range
    {
        public string Text { get; set; } = "";
        public Font Font { get; } = new Font();
    }

    public class HeaderFooter
    {
        public Range Range { get; } = new Range();
    }

    public class Selection
    {
        readonly Application app;
        internal Selection(Application app) { this.app = app; }

        public Font Font { get; } = new Font();
        public ParagraphFormat ParagraphFormat { get; } = new ParagraphFormat();
        /// <summary>
        /// Returns the document's footer whatever SeekView holds, unlike Word, where this is an
        /// error unless the selection is in a header or footer.
        /// </summary>
        public HeaderFooter HeaderFooter { get { return app.ActiveDocument.Footer; } }
        public InlineShapes InlineShapes { get { return app.ActiveDocument.InlineShapes; } }

        public void TypeText(string text)
        {
            // Selection.Font and ParagraphFormat are ignored here, whereas Word applies them to
            // the typed text.
            app.ActiveDocument.Body.Add(text);
        }
    }

    public class Document
    {
        // Body holds, in order, typed text (string), pictures (InlineShape) and tables (Table).
        internal readonly List<object> Body = new List<object>();
        internal readonly HeaderFooter Footer = new HeaderFooter();

        public Document()
        {
            Paragraphs = new Paragraphs();
            InlineShapes = new InlineShapes(this);
            Tables = new Tables(this);
        }

        public Paragraphs Paragraphs { get; private set; }
        public InlineShapes InlineShapes { get; private set; }
        public Tables Tables { get; private set; }

        internal void Show(TextWriter output)
        {
            output.WriteLine(Footer.Range.Text);
            foreach (object part in Body)
            {
                InlineShape picture = part as InlineShape;
                Table table = part as Table;
                if (picture != null)
                    output.WriteLine("[picture " + picture.FileName + ", " + picture.Width + " x " + picture.Height + " pt]");
                else if (table != null)
                    table.Show(output);
                else
                    output.Write(part);
            }
            output.WriteLine();
        }
    }

    public class Paragraphs
    {
        /// <summary>
        /// The range is ignored and the paragraph is not added to the document, unlike Word, whose
        /// Add inserts a new paragraph.
        /// </summary>
        public Paragraph Add(object range) { return new Paragraph(); }
    }

    public class Paragraph
    {
        public Range Range { get; } = new Range();
    }

    public class InlineShape
    {
        internal string FileName;
        public float Width { get; set; }
        public float Height { get; set; }
    }

    public class InlineShapes
    {
        readonly Document doc;
        readonly List<InlineShape> shapes = new List<InlineShape>();
        internal InlineShapes(Document doc) { this.doc = doc; }

        // Word's collections count from 1.
        public InlineShape this[int index] { get { return shapes[index - 1]; } }

        public InlineShape AddPicture(string fileName, object linkToFile, object saveWithDocument, object range)
        {
            if (!File.Exists(fileName))
                throw new FileNotFoundException("The picture file does not exist.", fileName);
            InlineShape shape = new InlineShape { FileName = fileName };
            shapes.Add(shape);
            doc.Body.Add(shape);
            return shape;
        }
    }

    public class Tables
    {
        readonly Document doc;
        internal Tables(Document doc) { this.doc = doc; }

        /// <summary>
        /// Only the row and column counts are used, while Word also places the table at the range
        /// and applies the behavior arguments.
        /// </summary>
        public Table Add(Range range, int numRows, int numColumns, object defaultTableBehavior, object autoFitBehavior)
        {
            Table table = new Table(numRows, numColumns);
            doc.Body.Add(table);
            return table;
        }
    }

    public class Rows
    {
        public WdRowAlignment Alignment { get; set; }
    }

    public class Cell
    {
        public Range Range { get; } = new Range();
    }

    public class Table
    {
        readonly Cell[,] cells;

        internal Table(int rows, int columns)
        {
            cells = new Cell[rows, columns];
            for (int r = 0; r < rows; r++)
                for (int c = 0; c < columns; c++)
                    cells[r, c] = new Cell();
        }

        public object Style { get; set; }
        public Range Range { get; } = new Range();
        public Rows Rows { get; } = new Rows();

        /// <summary>
        /// Empty here, whereas Word resizes the table's columns.
        /// </summary>
        public void AutoFitBehavior(WdAutoFitBehavior behavior) { }

        // Rows and columns count from 1, as in Word.
        public Cell Cell(int row, int column) { return cells[row - 1, column - 1]; }

        internal void Show(TextWriter output)
        {
            for (int r = 0; r < cells.GetLength(0); r++)
            {
                string[] line = new string[cells.GetLength(1)];
                for (int c = 0; c < line.Length; c++)
                    line[c] = cells[r, c].Range.Text;
                output.WriteLine(string.Join("\t", line));
            }
        }
    }
}
