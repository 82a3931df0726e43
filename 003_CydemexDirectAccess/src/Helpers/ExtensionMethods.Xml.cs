using System.Linq;
using System.Xml.Linq;

namespace Cydemex.DirectAccess.Helpers
{
    public static partial class ExtensionMethods
    {
        /// <summary>The markup of the element's content (its child nodes), without the element's own tags.</summary>
        public static string InnerXml(this XElement element)
        {
            return element == null ? string.Empty : string.Concat(element.Nodes().Select(n => n.ToString()));
        }
    }
}
