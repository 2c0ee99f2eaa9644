// Stand-in for the ActiveX PDF viewer (AxiStylePDF.AxSPApplication and its iStylePDF types),
// a renderer and host that is not rebuilt here. It opens a PDF with PdfPig, shows the text in a
// read-only text box and the AcroForm fields as controls, keeps field values in memory, and
// raises the four viewer events that the program handles. Only the members the program calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iStylePDF;
using UglyToad.PdfPig;
using UglyToad.PdfPig.AcroForms;
using UglyToad.PdfPig.AcroForms.Fields;
using UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor;

namespace AxiStylePDF
{
    public delegate void _ISPApplicationEvents_OnViewLButtonUpEventHandler(object sender, _ISPApplicationEvents_OnViewLButtonUpEvent e);
    public delegate void _ISPApplicationEvents_OnFieldLButtonDownEventHandler(object sender, _ISPApplicationEvents_OnFieldLButtonDownEvent e);
    public delegate void _ISPApplicationEvents_OnDocumentChangedEventHandler(object sender, _ISPApplicationEvents_OnDocumentChangedEvent e);
    public delegate void _ISPApplicationEvents_OnDocumentCloseEventHandler(object sender, _ISPApplicationEvents_OnDocumentCloseEvent e);

    public class _ISPApplicationEvents_OnViewLButtonUpEvent { }
    public class _ISPApplicationEvents_OnDocumentChangedEvent { }
    public class _ISPApplicationEvents_OnDocumentCloseEvent { }
    public class _ISPApplicationEvents_OnFieldLButtonDownEvent
    {
        public ISPField field;
        public _ISPApplicationEvents_OnFieldLButtonDownEvent(ISPField field) { this.field = field; }
    }

    public class COMAddin
    {
        public string ProgId;
        public object Object;
    }

    public class AxSPApplication : UserControl, ISPApplication
    {
        internal readonly TextBox view = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };
        internal readonly FlowLayoutPanel fieldPanel = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };

        public event _ISPApplicationEvents_OnViewLButtonUpEventHandler OnViewLButtonUp;
        public event _ISPApplicationEvents_OnFieldLButtonDownEventHandler OnFieldLButtonDown;
        public event _ISPApplicationEvents_OnDocumentChangedEventHandler OnDocumentChanged;
        public event _ISPApplicationEvents_OnDocumentCloseEventHandler OnDocumentClose;

        public SPDocuments Documents { get; }
        public List<COMAddin> COMAddins { get; } = new List<COMAddin>();
        public List<SPTool> Tools { get; } = new List<SPTool>();

        public AxSPApplication()
        {
            Documents = new SPDocuments(this);
            for (int i = 0; i < 3; i++) Tools.Add(new SPTool(this));
            Controls.Add(view);
            Controls.Add(fieldPanel);
            view.MouseUp += (s, e) => { if (e.Button == MouseButtons.Left) OnViewLButtonUp?.Invoke(this, new _ISPApplicationEvents_OnViewLButtonUpEvent()); };
        }

        internal void Display(ISPDocument document)
        {
            view.Text = document == null ? "" : document.text;
            fieldPanel.Controls.Clear();
            if (document == null) return;
            foreach (ISPField field in document.Fields.list)
            {
                Control control = field.isButton ? new Button { Text = field.label, AutoSize = true } : (Control)new TextBox { Text = field.Value, Width = 400 };
                if (!field.isButton) control.TextChanged += (s, e) => field.value = control.Text;
                field.control = control;
                control.MouseDown += (s, e) => { if (e.Button == MouseButtons.Left) OnFieldLButtonDown?.Invoke(this, new _ISPApplicationEvents_OnFieldLButtonDownEvent(field)); };
                fieldPanel.Controls.Add(control);
            }
            OnDocumentChanged?.Invoke(this, new _ISPApplicationEvents_OnDocumentChangedEvent());
        }

        internal void RaiseClose() => OnDocumentClose?.Invoke(this, new _ISPApplicationEvents_OnDocumentCloseEvent());

        protected override void Dispose(bool disposing)
        {
            if (disposing) Documents.Close();
            base.Dispose(disposing);
        }
    }
}

namespace iStylePDF
{
    public interface ISPApplication
    {
        List<SPTool> Tools { get; }
    }

    public class SPTool
    {
        private readonly AxiStylePDF.AxSPApplication owner;
        internal SPTool(AxiStylePDF.AxSPApplication owner) { this.owner = owner; }
        public bool Selected { get; private set; }
        public void Select()
        {
            foreach (SPTool tool in owner.Tools) tool.Selected = tool == this;
        }
    }

    /// <summary>The viewer's open documents: opening replaces the active one.</summary>
    public class SPDocuments : IEnumerable
    {
        // Saved field values by full path: Save keeps them here, and a later Open of the same file shows them.
        private static readonly Dictionary<string, Dictionary<string, string>> saved = new Dictionary<string, Dictionary<string, string>>();
        private readonly AxiStylePDF.AxSPApplication owner;
        internal SPDocuments(AxiStylePDF.AxSPApplication owner) { this.owner = owner; }

        public ISPDocument ActiveDocument { get; private set; }

        public ISPDocument Open(object path, object password, object readOnly, object reserved)
        {
            string fullPath = Path.GetFullPath((string)path);
            ISPDocument document = new ISPDocument(owner, fullPath);
            using (PdfDocument pdf = PdfDocument.Open(fullPath))
            {
                document.text = string.Join(Environment.NewLine, pdf.GetPages().Select(page => ContentOrderTextExtractor.GetText(page)));
                if (pdf.TryGetForm(out AcroForm form))
                {
                    foreach (AcroFieldBase field in form.Fields)
                    {
                        document.Fields.list.Add(new ISPField
                        {
                            Name = field.Information.PartialName,
                            label = field.Information.AlternateName ?? field.Information.PartialName,
                            isButton = field is AcroPushButtonField,
                            value = (field as AcroTextField)?.Value ?? ""
                        });
                    }
                }
            }
            if (saved.TryGetValue(fullPath, out Dictionary<string, string> values))
            {
                foreach (ISPField field in document.Fields.list)
                {
                    if (values.TryGetValue(field.Name, out string value)) field.value = value;
                }
            }
            Close();
            ActiveDocument = document;
            owner.Display(document);
            return document;
        }

        internal void Close()
        {
            if (ActiveDocument == null) return;
            owner.RaiseClose();
            ActiveDocument = null;
            owner.Display(null);
        }

        internal static void Save(ISPDocument document)
        {
            saved[document.path] = document.Fields.list.ToDictionary(field => field.Name, field => field.Value);
        }

        public IEnumerator GetEnumerator()
        {
            return (ActiveDocument == null ? new ISPDocument[0] : new[] { ActiveDocument }).GetEnumerator();
        }
    }

    public class ISPDocument
    {
        internal readonly string path;
        internal string text = "";
        internal ISPDocument(AxiStylePDF.AxSPApplication owner, string path)
        {
            Application = owner;
            this.path = path;
            Selection = new SPSelection(owner);
        }

        public ISPFields Fields { get; } = new ISPFields();
        public SPSelection Selection { get; }
        public object Application { get; }
        public SPHeaderFooter HeaderFooter { get; } = new SPHeaderFooter();

        public void Save(object options)
        {
            SPDocuments.Save(this);
        }
    }

    public class SPSelection
    {
        private readonly AxiStylePDF.AxSPApplication owner;
        internal SPSelection(AxiStylePDF.AxSPApplication owner) { this.owner = owner; }
        public string Text() => owner.view.SelectedText;
    }

    public class SPHeaderFooter
    {
        public uint FontColor { get; set; }
    }

    public class ISPFields
    {
        internal readonly List<ISPField> list = new List<ISPField>();
        public int Count => list.Count;
        public ISPField this[int index] => list[index];
        public ISPField this[string name] => list.First(field => field.Name == name);
    }

    public class ISPField
    {
        internal string label;
        internal bool isButton;
        internal string value;
        internal Control control;
        public string Name { get; internal set; }
        public string Value
        {
            get { return value; }
            set
            {
                this.value = value;
                if (control != null) control.Text = value;
            }
        }
    }
}
