// Stand-in for the Word object model (Microsoft.Office.Interop.Word, the COM server of Microsoft
// Word). There is no Word here: an Application holds this process's AutoCorrect list, and a
// document made from a template file gives that template's AutoText/building block entries. Both
// start empty; only Add calls fill them. Opening a template file that does not exist fails as
// Word does, with a COMException.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    /// <summary>The application interface, whose Quit takes its optional arguments by reference.</summary>
    public interface _Application
    {
        void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }

    /// <summary>A running Word.</summary>
    public class Application : _Application
    {
        private static readonly AutoCorrect autoCorrect = new AutoCorrect();

        public Application()
        {
            Documents = new Documents(this);
            Version = "16.0";
        }

        public string Version { get; set; }

        public AutoCorrect AutoCorrect { get { return autoCorrect; } }

        public Documents Documents { get; private set; }

        public bool Quitted { get; private set; }

        public void Quit(object SaveChanges, object OriginalFormat, object RouteDocument)
        {
            foreach (Document document in Documents.Open.ToArray())
            {
                document.Close(SaveChanges, OriginalFormat, RouteDocument);
            }
            Quitted = true;
        }

        void _Application.Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            Quit(SaveChanges, OriginalFormat, RouteDocument);
        }
    }

    public class AutoCorrect
    {
        internal AutoCorrect()
        {
            Entries = new AutoCorrectEntries();
        }

        public AutoCorrectEntries Entries { get; private set; }
    }

    public class AutoCorrectEntries : IEnumerable
    {
        private readonly List<AutoCorrectEntry> entries = new List<AutoCorrectEntry>();

        public int Count { get { return entries.Count; } }

        /// <summary>Adds a plain-text entry, or replaces the entry of that name.</summary>
        public AutoCorrectEntry Add(string Name, string Value)
        {
            return Put(new AutoCorrectEntry(Name, Value, false));
        }

        /// <summary>Adds a formatted entry, or replaces the entry of that name.</summary>
        public AutoCorrectEntry AddRichText(string Name, string Value)
        {
            return Put(new AutoCorrectEntry(Name, Value, true));
        }

        private AutoCorrectEntry Put(AutoCorrectEntry entry)
        {
            entries.RemoveAll(e => e.Name == entry.Name);
            entries.Add(entry);
            return entry;
        }

        internal void Remove(AutoCorrectEntry entry)
        {
            entries.Remove(entry);
        }

        public IEnumerator GetEnumerator()
        {
            return entries.ToArray().GetEnumerator();
        }
    }

    public class AutoCorrectEntry
    {
        internal AutoCorrectEntry(string name, string value, bool richText)
        {
            Name = name;
            Value = value;
            RichText = richText;
        }

        public string Name { get; private set; }
        public string Value { get; private set; }
        public bool RichText { get; private set; }
    }

    public class Documents
    {
        private readonly Application application;
        internal readonly List<Document> Open = new List<Document>();

        internal Documents(Application application)
        {
            this.application = application;
        }

        public int Count { get { return Open.Count; } }

        /// <summary>A new document based on the template file.</summary>
        public Document Add(object Template, object NewTemplate, object DocumentType, object Visible)
        {
            string path = Template as string;
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
            {
                throw new COMException("The template could not be opened: " + path);
            }
            Document document = new Document(this, Word.Template.ForFile(path));
            Open.Add(document);
            return document;
        }

        internal void Closed(Document document)
        {
            Open.Remove(document);
        }
    }

    public class Document
    {
        private readonly Documents documents;
        private readonly Range content = new Range();

        internal Document(Documents documents, Template template)
        {
            this.documents = documents;
            AttachedTemplate = template;
        }

        public object AttachedTemplate { get; private set; }

        public bool Active { get; private set; }

        public Range Range()
        {
            return content;
        }

        public void Activate()
        {
            Active = true;
        }

        public void Close(object SaveChanges, object OriginalFormat, object RouteDocument)
        {
            Active = false;
            documents.Closed(this);
        }
    }

    public class Range
    {
        public string Text { get; set; }

        public void Delete()
        {
            Text = string.Empty;
        }
    }

    /// <summary>A template file; its entries live as long as this process.</summary>
    public class Template
    {
        private static readonly Dictionary<string, Template> templates = new Dictionary<string, Template>(StringComparer.OrdinalIgnoreCase);

        private Template(string fullName)
        {
            FullName = fullName;
            AutoTextEntries = new AutoTextEntries();
            BuildingBlockEntries = new BuildingBlockEntries();
        }

        public string FullName { get; private set; }

        public AutoTextEntries AutoTextEntries { get; private set; }

        public BuildingBlockEntries BuildingBlockEntries { get; private set; }

        internal static Template ForFile(string path)
        {
            string fullName = Path.GetFullPath(path);
            Template template;
            if (!templates.TryGetValue(fullName, out template))
            {
                template = new Template(fullName);
                templates.Add(fullName, template);
            }
            return template;
        }
    }

    /// <summary>Named texts of a template, indexed from 1 as Word's collections are.</summary>
    public class TemplateEntries<T> where T : TemplateEntry, new()
    {
        private readonly List<T> entries = new List<T>();

        public int Count { get { return entries.Count; } }

        public T Item(object Index)
        {
            int position = Convert.ToInt32(Index);
            if (position < 1 || position > entries.Count)
            {
                throw new COMException("The requested member of the collection does not exist.");
            }
            return entries[position - 1];
        }

        public T Add(string Name, string Value)
        {
            entries.RemoveAll(e => e.Name == Name);
            T entry = new T { Name = Name, Value = Value };
            entries.Add(entry);
            return entry;
        }
    }

    public class TemplateEntry
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }

    public class AutoTextEntry : TemplateEntry
    {
    }

    public class BuildingBlock : TemplateEntry
    {
    }

    public class AutoTextEntries : TemplateEntries<AutoTextEntry>
    {
    }

    public class BuildingBlockEntries : TemplateEntries<BuildingBlock>
    {
    }
}
