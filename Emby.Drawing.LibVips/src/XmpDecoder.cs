/*
 * Reads the XMP packet attached to a NetVips image and copies its title, description, keywords and
 * collections into an ImageData object. Decode fetches the raw bytes and decodes them as UTF-8. It
 * trims the packet down to its XML body and hands a forward-only XmlReader to a chain of recursive
 * parsers. ParseXmpTopNode descends through the x:xmpmeta and rdf:RDF wrappers,
 * ParseXmpDescriptionNode picks fields from each rdf:Description, and ParseTextValue and
 * ParseListValue pull rdf:li text out of rdf:Alt and rdf:Bag containers. A field is written only
 * while it is still empty, so the first value found wins, including any value the ImageData
 * already held before Decode ran.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using MediaBrowser.Controller.Drawing;
using MediaBrowser.Model.Logging;
using NetVips;

namespace Emby.Drawing.LibVips
{
    public class XmpDecoder
    {
        /// <summary>
        /// Used only to write the raw XMP text when the caller asks for it.
        /// </summary>
        private readonly ILogger _logger;

        public XmpDecoder(
            ILogger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// Leaves data untouched when the image has no readable "xmp-data" field, since both a
        /// VipsException from Get and a non-byte-array value end the call early. Exceptions raised
        /// while parsing the XML are not caught here and reach the caller.
        /// </summary>
        public void Decode(Image image, ImageData data, bool logRawData)
        {
            byte[] content = null;
            try
            {
                // The "as" cast yields null rather than throwing when the property holds some
                // other type.
                content = image.Get("xmp-data") as byte[];
            }
            catch (VipsException)
            {
                return;
            }
            if (content == null)
            {
                return;
            }
            var result = Encoding.UTF8.GetString(content);
            if (logRawData)
            {
                _logger.Debug("xmp data: {0}", result);
            }

            // Worked trim: for "<?xpacket begin=...?><x:xmpmeta>...</x:xmpmeta><?xpacket
            // end='w'?>", the first Substring keeps the text after the first "?>". The second cuts
            // at the last "<?", leaving only the x:xmpmeta element. When either marker is absent,
            // IndexOf returns -1 and that side is left as is.
            var xmpMetaSt = result.IndexOf("?>", StringComparison.OrdinalIgnoreCase);
            if (xmpMetaSt != -1)
            {
                result = result.Substring(xmpMetaSt + 2);
            }
            var xmpMetaEnd = result.LastIndexOf("<?", StringComparison.OrdinalIgnoreCase);
            if (xmpMetaEnd != -1)
            {
                result = result.Substring(0, xmpMetaEnd);
            }
            // With CheckCharacters off, invalid XML characters pass through instead of throwing.
            // Dropping comments, whitespace and processing instructions means the parse loops
            // mostly meet elements, text and end tags.
            var settings = new XmlReaderSettings
            {
                ValidationType = ValidationType.None,
                Async = true,
                CheckCharacters = false,
                IgnoreProcessingInstructions = true,
                IgnoreComments = true,
                IgnoreWhitespace = true
            };
            
            using (var fileStream = XmlReader.Create(new StringReader(result), settings))
            {
                ParseXmpTopNode(fileStream, data);
            }
        }
        
        /// <summary>
        /// Walks the children of the element the reader starts on: MoveToContent lands on that
        /// element and Read steps inside it. Wrappers recurse through ReadSubtree, so the nested
        /// call cannot read past the wrapper's end tag. Disposing the subtree reader leaves this
        /// reader on that end tag, and the next iteration's Read moves past it. If the root is
        /// rdf:RDF itself, its rdf:Description children are still found.
        /// </summary>
        private void ParseXmpTopNode(XmlReader reader, ImageData imageData)
        {
            reader.MoveToContent();
            reader.Read();

            // The loop ends at the end of the input, which for a subtree reader is just after the
            // wrapper's end tag, or once the reader leaves the Interactive state.
            while (!reader.EOF && reader.ReadState == ReadState.Interactive)
            {
                // Loop through each element
                if (reader.NodeType == XmlNodeType.Element)
                {
                    switch (reader.Name)
                    {
                        case "x:xmpmeta":
                        case "rdf:RDF":
                            if (!reader.IsEmptyElement)
                            {
                                using (var subReader = reader.ReadSubtree())
                                {
                                    ParseXmpTopNode(subReader, imageData);
                                }
                            }
                            else
                            {
                                // An empty element has no children, so a single Read reaches the
                                // next sibling.
                                reader.Read();
                            }
                            break;
                        case "rdf:Description":
                            if (!reader.IsEmptyElement)
                            {
                                using (var subReader = reader.ReadSubtree())
                                {
                                    ParseXmpDescriptionNode(subReader, imageData);
                                }
                            }
                            else
                            {
                                reader.Read();
                            }
                            break;
                        default:
                            {
                                // Skip passes over the whole unrecognised element with everything
                                // nested in it, so unknown branches cost one call each.
                                reader.Skip();
                                break;
                            }
                    }
                }
                else
                {
                    // Text, end tags and other non-element nodes are stepped over one node at a
                    // time.
                    reader.Read();
                }
            }
        }

        /// <summary>
        /// Uses the same walking pattern over the children of one rdf:Description. Only child
        /// elements are examined: attributes on rdf:Description are never read. Each Description
        /// block in the packet is visited in turn, and the empty checks make earlier blocks take
        /// priority.
        /// </summary>
        private void ParseXmpDescriptionNode(XmlReader reader, ImageData imageData)
        {
            reader.MoveToContent();
            reader.Read();

            while (!reader.EOF && reader.ReadState == ReadState.Interactive)
            {
                // Loop through each element
                if (reader.NodeType == XmlNodeType.Element)
                {
                    switch (reader.Name)
                    {
                        case "dc:title":
                            if (!reader.IsEmptyElement)
                            {
                                using (var subReader = reader.ReadSubtree())
                                {
                                    var value = ParseTextValue(subReader);
                                    // If ParseTextValue returned null because there was no
                                    // non-blank rdf:li, Title stays empty, and a later Description
                                    // block can still fill it.
                                    if (string.IsNullOrEmpty(imageData.Title))
                                    {
                                        imageData.Title = value;
                                    }
                                }
                            }
                            else
                            {
                                reader.Read();
                            }
                            break;
                        case "dc:description":
                            if (!reader.IsEmptyElement)
                            {
                                using (var subReader = reader.ReadSubtree())
                                {
                                    var value = ParseTextValue(subReader);
                                    if (string.IsNullOrEmpty(imageData.Description))
                                    {
                                        imageData.Description = value;
                                    }
                                }
                            }
                            else
                            {
                                reader.Read();
                            }
                            break;
                        case "dc:subject":
                        // Both element names fill Keywords, and whichever appears first with at
                        // least one non-blank entry wins. An empty list becomes an empty array,
                        // which keeps Length at zero and leaves the field open.
                        case "lightroom:hierarchicalSubject":
                            if (!reader.IsEmptyElement)
                            {
                                using (var subReader = reader.ReadSubtree())
                                {
                                    var value = ParseListValue(subReader);
                                    if (imageData.Keywords.Length == 0)
                                    {
                                        imageData.Keywords = value.ToArray();
                                    }
                                }
                            }
                            else
                            {
                                reader.Read();
                            }
                            break;
                        // Follows the same first-non-empty rule as the keyword case, but fills
                        // Collections.
                        case "dc:embycollections":
                            if (!reader.IsEmptyElement)
                            {
                                using (var subReader = reader.ReadSubtree())
                                {
                                    var value = ParseListValue(subReader);
                                    if (imageData.Collections.Length == 0)
                                    {
                                        imageData.Collections = value.ToArray();
                                    }
                                }
                            }
                            else
                            {
                                reader.Read();
                            }
                            break;
                        default:
                            {
                                reader.Skip();
                                break;
                            }
                    }
                }
                else
                {
                    reader.Read();
                }
            }
        }
        
        /// <summary>
        /// Returns the first non-blank rdf:li text found under the element, descending into
        /// rdf:Alt. Example: Alt holding li "Sunset" (x-default) then li "Sonnenuntergang" (de)
        /// gives "Sunset". Items are taken in document order, and the language attribute is not
        /// consulted. Text placed directly in the element without rdf:li is only stepped over, so
        /// the method returns null.
        /// </summary>
        private string ParseTextValue(XmlReader reader)
        {
            reader.MoveToContent();
            reader.Read();

            var image = new List<string>();
            
            while (!reader.EOF && reader.ReadState == ReadState.Interactive)
            {
                // Loop through each element
                if (reader.NodeType == XmlNodeType.Element)
                {
                    switch (reader.Name)
                    {
                        case "rdf:Alt":
                            if (!reader.IsEmptyElement)
                            {
                                using (var subReader = reader.ReadSubtree())
                                {
                                    // Returning inside the using disposes the subtree reader. The
                                    // first non-empty rdf:Alt decides the result, and siblings
                                    // after it are never examined.
                                    return ParseTextValue(subReader);
                                }
                            }
                            else
                            {
                                reader.Read();
                            }
                            break;
                        case "rdf:li":
                            if (!reader.IsEmptyElement)
                            {
                                // This call reads the item's text and moves past its end tag, so
                                // no extra Read is needed. It throws if the item contains child
                                // elements.
                                var text = reader.ReadElementContentAsString();
                                // Blank items such as "  " are dropped, so they can never become
                                // the returned value.
                                if (!string.IsNullOrWhiteSpace(text))
                                {
                                    image.Add(text);
                                }
                            }
                            else
                            {
                                reader.Read();
                            }
                            break;
                        default:
                            {
                                reader.Skip();
                                break;
                            }
                    }
                }
                else
                {
                    reader.Read();
                }
            }
            
            // An empty list gives null, which leaves the target field empty in the caller.
            return image.FirstOrDefault();
        }
        
        /// <summary>
        /// Mirrors ParseTextValue for rdf:Bag but returns every non-blank rdf:li in document order.
        /// Example: Bag with "cat", " ", "dog" gives ["cat", "dog"]. Other containers, such as
        /// rdf:Seq, take the default branch and are skipped.
        /// </summary>
        private List<string> ParseListValue(XmlReader reader)
        {
            reader.MoveToContent();
            reader.Read();

            var image = new List<string>();
            
            while (!reader.EOF && reader.ReadState == ReadState.Interactive)
            {
                // Loop through each element
                if (reader.NodeType == XmlNodeType.Element)
                {
                    switch (reader.Name)
                    {
                        case "rdf:Bag":
                            if (!reader.IsEmptyElement)
                            {
                                using (var subReader = reader.ReadSubtree())
                                {
                                    // The first non-empty rdf:Bag supplies the whole list, and
                                    // elements after it are ignored.
                                    return ParseListValue(subReader);
                                }
                            }
                            else
                            {
                                reader.Read();
                            }
                            break;
                        case "rdf:li":
                            if (!reader.IsEmptyElement)
                            {
                                var text = reader.ReadElementContentAsString();
                                if (!string.IsNullOrWhiteSpace(text))
                                {
                                    image.Add(text);
                                }
                            }
                            else
                            {
                                reader.Read();
                            }
                            break;
                        default:
                            {
                                reader.Skip();
                                break;
                            }
                    }
                }
                else
                {
                    reader.Read();
                }
            }
            
            // Returns an empty list rather than null when nothing was found, so the caller's
            // ToArray is always safe to call.
            return image;
        }
    }
}
