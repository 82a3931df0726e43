using System;
using System.IO;
using System.Text;
using System.Xml.Linq;
using ICSharpCode.SharpZipLib.Zip;

namespace Cydemex
{
    /// <summary>
    /// Reads the text of a Word document saved as Office Open XML: the body part of the package,
    /// one line per paragraph, tabs and breaks kept. A file that is not such a package throws.
    /// </summary>
    public class DocxToText
    {
        private const string WordNamespace = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
        private const string BodyPart = "word/document.xml";

        public string ExtractText(string filename)
        {
            using (ZipFile package = new ZipFile(filename))
            {
                ZipEntry body = package.GetEntry(BodyPart);
                if (body == null)
                {
                    throw new InvalidDataException("No document body in " + filename);
                }
                using (Stream stream = package.GetInputStream(body))
                {
                    return ReadBody(stream);
                }
            }
        }

        private static string ReadBody(Stream stream)
        {
            XNamespace w = WordNamespace;
            XDocument document = XDocument.Load(stream);
            StringBuilder text = new StringBuilder();
            foreach (XElement paragraph in document.Descendants(w + "p"))
            {
                foreach (XElement element in paragraph.Descendants())
                {
                    if (element.Name == w + "t")
                        text.Append(element.Value);
                    else if (element.Name == w + "tab")
                        text.Append('\t');
                    else if (element.Name == w + "br" || element.Name == w + "cr")
                        text.Append(Environment.NewLine);
                }
                text.Append(Environment.NewLine);
            }
            return text.ToString();
        }
    }
}
