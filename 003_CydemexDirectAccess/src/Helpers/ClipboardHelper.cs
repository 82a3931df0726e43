using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.UI;
using LogLibrary;
using DevExpress.Utils;
using DevExpress.Utils.Internal;
using DevExpress.Utils.KeyboardHandler;
using DevExpress.XtraRichEdit.Utils;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.API.Native;
using System.Xml.Linq;
using EasyByte;
using System.Runtime.InteropServices;
using Cydemex.DirectAccess.Helpers;


namespace Cydemex.DirectAccess.Helpers
{
    public static class ClipboardHelper
    {
        private static string _htmlImageTempPath = null;
        /// <summary>
        /// This single hidden RichTextBox and the document server below are shared by every
        /// conversion. Each call loads its input into the shared instance and reads the result
        /// back, so conversions must not overlap.
        /// </summary>
        private static readonly RichTextBox rtb = new RichTextBox();
        static ClipboardHelper ()
        {
            rtb.Enabled = false;
            _rtDocServer = new RichEditDocumentServer();
        }

        private static RichEditDocumentServer _rtDocServer;
        public static string RTF1_TAG_HEADER = @"{\rtf1\ansi";
        public static string RTF_TAG_HEADER = @"{\rtf";

        /// <summary>
        /// Round-trips through the document server, so the result is the server's own RTF for the
        /// same content.
        /// </summary>
        public static string CleanRtfText(string origin)
        {
            _rtDocServer.RtfText = origin;

            return _rtDocServer.RtfText;
        }

        public static string HtmlImageTempPath
        {
            get { return _htmlImageTempPath; }
        }

		/// <summary>
		/// Whether the curent window needs/wants to paste as text instead of
		/// formatted text.
		/// </summary>
		/// <param name="processName"></param>
		/// <returns></returns>
		private static bool ModuleNameIsIntellliSense(string processName)
		{
			// Names are exact lower-case file names including ".exe". The input is lowered before
			// the lookup, so matching ignores case.
			var plainTextModules = new List<string>
			                       	{
			                       		"devenv.exe",
										"javaw.exe",
										"idea64.exe",
										"idea.exe",
										"pyscripter.exe",
										"ruby.exe"
			                       	};
			var plainTextForced = processName.ToLower();
			return plainTextModules.Contains(plainTextForced);
		}

		/// <summary>
		/// Set clipboard data, and attempt to do it until it works for the given
		/// timeout parameters.
		/// </summary>
		/// <param name="dataObject">Object to put in the clipboard.  It has
		/// previously set all the formats of interest to whatever it is.</param>
		/// <param name="restoreClipboard">Whether the formatted paste delay is used
		/// instead of the plain text one.</param>
		private static void SetClipboardDataObject(DataObject dataObject, bool restoreClipboard = false)
		{
			// The clipboard is set on the UI thread. The caller then waits the formatted or the
			// plain delay, chosen by the flag.
			var baton = new ThreadBaton() { dataObject = dataObject, restoreClipboard = restoreClipboard };
			Start.MainForm.UIThreadInvoke(baton.setClipboardOnUIThread);
			if (restoreClipboard)
			{
				FileSystemHelper.Wait(ConfigurationManager.Instance().GeneralConfigInfo.ClipboardPasteFormattedDelay, $"{nameof(SetClipboardDataObject)}-formatted");
			}
			else
			{
				FileSystemHelper.Wait(ConfigurationManager.Instance().GeneralConfigInfo.ClipboardPastePlainDelay, $"{nameof(SetClipboardDataObject)}-text");
			}
		}

		/// <summary>
		/// Objects encapsulating the clipboard parameters and data.
		/// </summary>
		private sealed class ThreadBaton
		{
			public DataObject dataObject;

			/// <summary>
			/// whether or not the clipboard should be restored.
			/// </summary>
			public bool restoreClipboard;

			public void	setClipboardOnUIThread()
			{
				try
				{
					// The second argument is false, so the data is not kept on the clipboard after
					// this process exits. The call retries twice, 20 ms apart, before throwing.
					Clipboard.SetDataObject(dataObject, false, 2, 20);
					// Pending messages are pumped so the clipboard change is processed before the
					// wait starts.
					Application.DoEvents();
					Logger.Main.LogMessage($"Clipboard Restore {restoreClipboard}");
				}
				catch (ExternalException externalException)
				{
					Logger.Main.LogException("Unable to copy image to clipboard", externalException);
				}
				catch (Exception ex)
				{
					Logger.Main.LogException("Unable to copy image to clipboard", ex);
				}
			}
		}

        /// <summary>
        /// Returns the length of the plain text placed. RTF that converts to empty text gives 0.
        /// </summary>
        public static int SaveToClipboard(string text, PhraseFormatTypes dataFormat)
        {
            Logger.Main.LogMessage("SaveToClipboard");
            var addedLength = 0; 

            if (dataFormat == PhraseFormatTypes.Rtf)
            {
                // Plain text is taken from the RTF before the trailing "0" is trimmed.
                var textPart = ConvertRtfToPlainText(text);
                if (!textPart.IsNullOrEmpty())
                {
                    addedLength = textPart.Length;
                }

                // A trailing "0" after the final brace is dropped, so "{\rtf1 ...}0" becomes
                // "{\rtf1 ...}". Input that is only "}0" stays as it is because of the position
                // check.
                if (text.EndsWith(@"}0"))
	            {
		            var lastParamPos = text.LastIndexOf(@"}0");
		            if (lastParamPos > 0)
		            {
			            text = text.Substring(0, lastParamPos) + "}";
		            }
	            }

                string html = ConvertRtfToHtml(text);

                string htmlText = ConvertHtmlFragmentFromFulltHTML(html);

                var dataObject = new DataObject();
                dataObject.SetData(DataFormats.Text, true, textPart);
                dataObject.SetData(DataFormats.Rtf, true, text);
                var activeWindow = WindowAPI.GetForegroundWindow();
                var owningModule = Cydemex.DirectAccess.Helpers.FileSystemHelper.GetStrippedWindowModuleFileName(activeWindow); 
				Logger.Main.LogMessage("Foreground Module: " + owningModule);
				// Processes in the editor list get no HTML format, only text and RTF. Everything
				// else also gets the HTML fragment.
				if (!ModuleNameIsIntellliSense(owningModule))
					{
                    // A failure to add HTML is logged and does not stop the paste. Text and RTF
                    // are still placed.
                    try
                    {
						Logger.Main.LogMessage("Placing HTML in clipboard");
						dataObject.SetData(DataFormats.Html, true, htmlText);
                    }
                    catch (Exception ex)
                    {
                        Logger.Main.LogException("Unable to place HTML in clipboard", ex);
                    }
                    
                }

				SetClipboardDataObject(dataObject, true);
            }
            else if (dataFormat == PhraseFormatTypes.Html)
            {
                var textPart = StripHtmlBodyFromFullDefinition(text);
                var htmlFragment = ConvertHtmlFragmentFromFulltHTML(textPart);
                var dataObject = new DataObject();
                var htmlText = ConvertHtmlToPlainText(text);
                addedLength = htmlText.Length;
                dataObject.SetData(DataFormats.Text, true, htmlText);
                dataObject.SetData(DataFormats.Html, true, htmlFragment);
				SetClipboardDataObject(dataObject, true);
            }
            else
            {
                // The returned length is taken before line endings are normalised, so it counts
                // the caller's characters, not what lands on the clipboard.
                addedLength = text.Length;
                var dataObject = new DataObject();

                // Line endings are normalised in two passes: CRLF collapses to LF, then every LF
                // expands to CRLF. The order matters: "a\r\nb\nc" becomes "a\r\nb\r\nc", with no
                // "\r\r\n".
                text = text.Replace("\r\n", "\n");
                text = text.Replace("\n", "\r\n");
                dataObject.SetData(DataFormats.Text, true, text);
				SetClipboardDataObject(dataObject);
            }
            return addedLength;
        }


        /// <summary>
        /// Extract the Rich Text and the Plain Text string from the Clipboard.
        /// </summary>
        /// <param name="clipData"></param>
        /// <param name="plainText"></param>
        /// <param name="richText"></param>
        /// <param name="onlyPlainText"></param>
        public static void ExtractTextFromDataObject(IDataObject clipData, out string plainText, out string richText, bool onlyPlainText)
        {
            richText = String.Empty;
            plainText = String.Empty;
            Logger.Main.LogMessage("ExtractTextFromDataObject");
            try
            {
                if (clipData != null)
                {
                    // true allows Windows to convert other text formats into Unicode text.
                    if ((clipData.GetDataPresent(DataFormats.UnicodeText, true)))
                    {
                        plainText = (string)clipData.GetData(DataFormats.UnicodeText, true);
                    }
                }

                // In plain-only mode richText stays empty.
                if (onlyPlainText)
                {
                    return;
                }

                // RTF is preferred. HTML is read only when no RTF is present, and is converted to
                // RTF so the caller always gets RTF in richText.
                if (clipData != null && clipData.GetDataPresent(DataFormats.Rtf, true))
                {
                    richText = (string)clipData.GetData(DataFormats.Rtf, true);
                }
                else if (clipData != null && clipData.GetDataPresent(DataFormats.Html, true))
                {
                    //Have to get text in UTF8 format so I can convert special chars later.
                    var htmlFormat = Unmanaged.RegisterClipboardFormatA("HTML Format");
                    if (Unmanaged.IsClipboardFormatAvailable(htmlFormat))
                    {
                        if (Unmanaged.OpenClipboard(Start.MainFormHandle))
                        {
                            string htmlFormatData;
                            try
                            {
                                IntPtr hglb = Unmanaged.GetClipboardData(htmlFormat);
                                IntPtr unmanagedText = Unmanaged.GlobalLock(hglb);
                                // The byte count is the size of the whole global block, so the decoded
                                // string covers all of it, including the CF_HTML description header.
                                uint byteCount = Unmanaged.GlobalSize(hglb);
                                byte[] data = new byte[byteCount];
                                System.Runtime.InteropServices.Marshal.Copy(unmanagedText, data, 0, (int)byteCount);
                                htmlFormatData = System.Text.Encoding.UTF8.GetString(data);
                                IntPtr handle = Unmanaged.GlobalUnlock(hglb);
                            }
                            finally
                            {
                                bool close = Unmanaged.CloseClipboard();
                            }
                            // The converter receives the full CF_HTML text, description header
                            // included.
                            richText = ClipboardHelper.ConvertHtmlToRtf(htmlFormatData);
                        }
                    }
                }
            }
            catch (ExternalException externalException)
            {
                Logger.Main.LogException("Unable to extract data from Clipboard", externalException);
            }
            catch (Exception ex)
            {
                Logger.Main.LogException("Unable to extract data from Clipboard", ex);
            }
        }

        /// <summary>
        /// Get a string from the Clipboard.
        /// </summary>
        /// <returns></returns>
        public static string GetClipboardText()
        {
            // Returns an empty string when the clipboard holds no text or cannot be read.
            var clipboardText = string.Empty;
            try
            {
                var data = Clipboard.GetDataObject();
                if ((data != null) && (data.GetDataPresent(DataFormats.UnicodeText, true)))
                {
                    clipboardText = (string)data.GetData(DataFormats.UnicodeText, true);
                }
                else
                {
                    Logger.Main.LogError("Clipboard Contents are not in text format");
                }
            }
            catch (ExternalException externalException)
            {
                Logger.Main.LogException("Unable to get text from Clipboard", externalException);
            }

            catch (Exception ex)
            {
                Logger.Main.LogException("Unable to get text from Clipboard", ex);
            }

            return clipboardText;
        }

        /// <summary>
        /// Copy a bitmap image to the Clipboard.
        /// </summary>
        /// <param name="imageToCopy"></param>
        public static void CopyImageToClipboardMainThread(Bitmap imageToCopy)
        {
            Logger.Main.LogMessage("SaveToClipboard");
            try
            {
                if (imageToCopy != null)
                {
                    // Retries three times, 30 ms apart. Afterwards it waits twice the special-key
                    // delay.
                    Clipboard.SetDataObject(imageToCopy, false, 3, 30);
                    FileSystemHelper.Wait(ConfigurationManager.Instance().GeneralConfigInfo.SendSpecialKeyDelay * 2,
                                          "CopyImageToClipboardMainThread");
                }
            }
            catch (ExternalException externalException)
            {
                Logger.Main.LogException("Unable to copy image to clipboard", externalException);
            }
            catch (Exception ex)
            {
                Logger.Main.LogException("Unable to copy image to clipboard", ex);
            }
        }

        /// <summary>
        /// Copy a string to the Clipboard.
        /// </summary>
        /// <param name="textToCopy"></param>
        public static void CopyTextToClipboardMainThread(string textToCopy)
        {
            Logger.Main.LogMessage("SaveToClipboard");
            try
            {
                // Null or empty text leaves the clipboard untouched.
                if (!String.IsNullOrEmpty(textToCopy))
                {
                    Clipboard.SetDataObject(textToCopy, false, 3, 30);
                    FileSystemHelper.Wait(ConfigurationManager.Instance().GeneralConfigInfo.SendSpecialKeyDelay * 2,
                                          "CopyImageToClipboardMainThread");
                }
            }
            catch (ExternalException externalException)
            {
                Logger.Main.LogException("Unable to copy image to clipboard", externalException);
            }
            catch (Exception ex)
            {
                Logger.Main.LogException("Unable to copy image to clipboard", ex);
            }
        }

        /// <summary>
        /// Normal HTML fragments are the entire HTML  page, with the normal !DOCTYPE, etc.. when just pasting the fragment to many
        /// applications, we only need the BODY portion of the fragment. But we need to include all this other junk that will be stripped
        /// off when placing it in the clipboard
        /// </summary>
        /// <param name="origBodyFragment"></param>
        /// <returns></returns>
        private static string ConvertHtmlFragmentFromFulltHTML(string origBodyFragment)
        {
            Logger.Main.LogMessage("Calculating HTML ");
            var htmlTemplate = "Version:0.9" + Environment.NewLine
                               + "StartHTML:{0}" + Environment.NewLine + "EndHTML:{1}" + Environment.NewLine
                               + "StartFragment:{0}" + Environment.NewLine + "EndFragment:{1}" + Environment.NewLine
                               + "{2}";

            // For a 100-character body the offsets are 230 and 265, and each is zero-padded and
            // cut to its last 8 digits ("00000230", "00000265"). Keeping them at 8 digits keeps
            // the header the same width whatever the body length.
            var charBeforeFragment = origBodyFragment.Length;
            var numCharsBeforeFragment = 130 + charBeforeFragment;
            var numCharsAfterFragment = numCharsBeforeFragment + 35;

            var charBeforeFragmentForm = "00000000" + numCharsBeforeFragment;
            var charAfterFragmentForm = "00000000" + numCharsAfterFragment;

            var charEndForm = charAfterFragmentForm.Substring(charAfterFragmentForm.Length - 8, 8);
            var charBeginForm = charBeforeFragmentForm.Substring(charBeforeFragmentForm.Length - 8, 8);

            // The first formatted value fills StartHTML and StartFragment, the second fills
            // EndHTML and EndFragment, and the body follows the header.
            var formattedHtml = String.Format(htmlTemplate, charBeginForm, charEndForm, origBodyFragment);
            return formattedHtml;
        }

        /// <summary>
        /// Uses built in Rich Edit Control to convert RTF to plain text
        /// </summary>
        /// <param name="stringToConvert"></param>
        /// <returns></returns>
        public static string ConvertRtfToPlainText(string stringToConvert)
        {
            return ConvertRTFToPlainTextUsingRichEdit(stringToConvert);
        }

        /// <summary>
        /// Uses Built in Rich Edit to convert an HTML fragment to plain text
        /// </summary>
        /// <param name="html"></param>
        /// <returns></returns>
        public static string ConvertHtmlToPlainText(string html)
        {
            var rv = html;
            try
            {
                // Null or empty input is returned as it came, and so is the input on a conversion
                // error.
                if (!html.IsNullOrEmpty())
                {
                    _rtDocServer.HtmlText = html;
                    rv = _rtDocServer.Text;
                }
            }
            catch (Exception ex)
            {
                Logger.Main.LogException("Unable to convert HTML to PLain Text", ex);
            }

            return rv;
        }

        /// <summary>
        /// When we get full HTML from RTF, we have the !DOCTY, etc...and RTF fragments
        /// actually contain only BODY portions of HTML, with declarations converted to styles...in any case
        /// we need to strip off the surrounding HTML and just get the styles
        /// we need to due some minor pre and post munging of the XML document to properly parse it.
        /// </summary>
        /// <param name="htmlDocument"></param>
        /// <returns></returns>
        public static string StripHtmlBodyFromFullDefinition(string htmlDocument)
        {
            var finalString = string.Empty;
            try
            {
                // main HTML doesn't out of the box validate as XML due to non-encoded ampersands.
                string tempHtml = htmlDocument.Replace("&", "&amp;");
                // Parsing needs well-formed XML. Any failure here or below is caught and the
                // original document is returned unchanged.
                XDocument xml = XDocument.Parse(tempHtml);

                // A document with no style or body element throws at this point, and the caught
                // exception returns the input unchanged.
                var headerStyleString = xml.Root.Descendants("style").FirstOrDefault().ToString();

                var origBody = xml.Root.Descendants("body").FirstOrDefault();

                var bodyString = origBody.ToString();
                // When the first span has content, its inner XML replaces the whole body string.
                var span = origBody.Descendants("span").FirstOrDefault();
                if (span != null)
                {
                    var firstSpanNode = span.FirstNode;
                    if (firstSpanNode != null)
                    {
                        //Good chance that the body 
                        //is wrapped in a single 
                        //span element
                        bodyString = span.InnerXml();
                    }
                }

                finalString = bodyString;
                // Each match pairs a style attribute with the id that follows it in the style
                // element. Every "#id" in the body is then replaced inline: style='color:red'
                // id='s1' turns "#s1" into " style ='color:red'".
                var pattern = @"(?:style\=(?:['""])(?<style>.*?)(?:['""']).*?(?:id=)(?:['""])(?<idName>.*?)(?:[""'].*?>))";
                var rx = new Regex(pattern);
                MatchCollection matches = rx.Matches(headerStyleString);

                foreach (Match match in matches)
                {
                    var innerStyle = match.Groups["style"].Value;
                    var idName = match.Groups["idName"].Value;

                    if (!innerStyle.IsNullOrEmpty())
                    {
                        if (!idName.IsNullOrEmpty())
                        {
                            finalString = finalString.Replace(string.Format("#{0}", idName),
                                                              string.Format(" style ='{0}'", innerStyle));
                            
                        }
                    }
                }
                // Remaining escaped ampersands are turned back into plain "&" only after the style
                // substitution.
                finalString = finalString.Replace("&amp;", "&");
            }
            catch (Exception ex)
            {
                Logger.Main.LogException("Unable to strip HTML body", ex);
                return htmlDocument;
            }
            return finalString;
        }

        /// <summary>
        /// Uses built in Rich Edit control to convert RTF to HTML
        /// </summary>
        /// <param name="origRtfString"></param>
        /// <returns></returns>
        private static string ConvertRtfToHtml(string origRtfString)
        {
            // Returns only the stripped body and styles, not the full HTML document.
            _rtDocServer.RtfText = origRtfString;
            var embraced = _rtDocServer.HtmlText;
            return StripHtmlBodyFromFullDefinition(embraced);
        }

        /// <summary>
        /// Converts an RTF stirng ($wrapped with CF_HTML meta info$) to an unprocessed HTML string by
        /// Constructing an RTF control and getting it back out
        /// </summary>
        /// <param name="stringToConvert"></param>
        /// <param name="convertToFragment"></param>
        /// <returns></returns>
        public static string ConvertRtfToHtml(string stringToConvert, bool convertToFragment)
        {
            if (stringToConvert.IsTextInRtf())
            {
                var htmlDocument = ConvertRtfToHtml(stringToConvert);
                var finalString = htmlDocument;
                // Only with convertToFragment is the body wrapped in the CF_HTML header. Non-RTF
                // input is returned unchanged.
                if (convertToFragment)
                {
                    finalString = ConvertHtmlFragmentFromFulltHTML(htmlDocument);
                }

                return finalString;
            }
            return stringToConvert;
        }

        /// <summary>
        /// converts HTML to RTF using third party converter.
        /// </summary>
        /// <param name="stringToConvert"></param>
        /// <returns></returns>
        public static string ConvertHtmlToRtf(string stringToConvert)
        {
            var rtf = ConvertHTML2RTFUsingEasybyte(stringToConvert);
            return rtf;
        }

        /// <summary>
        /// Create (if needed) and return a folder to store HTML images; Used by Easybyte when converting
        /// HTML to RTF
        /// </summary>
        /// <returns></returns>
        private static string GetHtmlImagesTempFolder()
        {
            Logger.Main.LogMessage("");
            var rv = _htmlImageTempPath;
            try
            {
                // The folder is made once and reused while it exists. If it has been deleted, a
                // new GUID-named folder replaces it.
                if (_htmlImageTempPath != null && Directory.Exists(_htmlImageTempPath))
                {
                    ;
                }
                else
                {
                    var guid = Guid.NewGuid();
                    var randSubDir = "DirectAccess-" + guid;
                    // The path keeps a trailing backslash.
                    _htmlImageTempPath = Path.Combine(Path.GetTempPath(), randSubDir) + @"\";
                    var di = Directory.CreateDirectory(
                        _htmlImageTempPath);


                    rv = _htmlImageTempPath;
                }
            }
            catch (Exception ex)
            {
                Logger.Main.LogException("Unable to grab temp folder to store HTML images", ex);
                // If creating the folder fails, images go straight into the system temp folder.
                rv = Path.GetTempPath();
            }


            return rv;
        }

        /// <summary>
        /// Converts HTML to RTF using an external commercial product
        /// </summary>
        /// <param name="html"></param>
        /// <returns></returns>
        public static string ConvertHTML2RTFUsingEasybyte(string html)
        {
            Logger.Main.LogMessage("ConvertHTML2RTFUsingEasybyte");
            // A new converter is created for each call. Images from the HTML are written as PNG
            // into the shared image folder.
            var converter = new RTF2HTMLv8();
            var imagesDir = GetHtmlImagesTempFolder();
            var formatHTML = html;

            converter.HTML_Text = formatHTML;
            converter.DoDebug = "False";
            converter.ConvertImages = "True";
            converter.ImageFolder = imagesDir;
            converter.ImageFormat = "png";
            converter.ImageName = "images";
            converter.LicenseKey = "E33689DDA5DB923E4FF501FB1DB5745B";
            converter.CleanRTF = "True";
            converter.CleanHTML = "True";
            // calls easybyte with the options specified.
            var temp = converter.ConvertHTML2RTF();
            converter = null;
            return temp;
        }

        public static string ConvertRTFToPlainTextUsingRichEdit(string rtfData)
        {
            // Input that is not RTF is returned unchanged.
            if (rtfData.IsTextInRtf())
            {
                try
                {
                    // With a main form the RichTextBox is driven on the UI thread. Without one it
                    // runs on the calling thread.
                    if (Start.MainForm != null)
                    {
                        Start.MainForm.UIThreadInvoke(
                            () =>
                            {
                                rtb.Rtf = rtfData;
                                rtfData = rtb.Text;
                                // RichTextBox.Text separates lines with "\n" only, so each one is
                                // widened to the platform newline.
                                rtfData = rtfData.Replace("\n", Environment.NewLine);
                            }
                            );
                    }
                    else
                    {
                        rtb.Rtf = rtfData;
                        rtfData = rtb.Text;
                        rtfData = rtfData.Replace("\n", Environment.NewLine);
                    }
                    
                }
                catch (Exception ex)
                {
                    Logger.Main.LogMessage("Unable to convert rtf to text due to {0}", ex);
                }
            }

            return rtfData;
        }

        /// <summary>
        /// Math the keys in the dictionary and replaces any occurrences
        /// of the key in the passed text with the corresponding values
        /// </summary>
        /// <param name="originalText"></param>
        /// <param name="mapping"></param>
        /// <returns></returns>
        public static string RtfSearchAndReplace(string originalText, Dictionary<string, string> mapping)
        {
            string finalText = originalText;
            try
            {
                // In RTF the keys are matched against the document's visible text, not the raw
                // markup.
                if (originalText.IsTextInRtf())
                {
                    _rtDocServer.RtfText = originalText;

                    foreach (KeyValuePair<string, string> valuePair in mapping)
                    {
                        _rtDocServer.Document.ReplaceAll(valuePair.Key, valuePair.Value, SearchOptions.None);
                    }

                    finalText = _rtDocServer.RtfText;
                }
                else
                {
                    // Replacements run in the dictionary's enumeration order, so a later key also
                    // matches text inserted by an earlier value.
                    foreach (KeyValuePair<string, string> valuePair in mapping)
                    {
                        finalText = finalText.Replace(valuePair.Key, valuePair.Value);
                    }
                }
            }
            catch (Exception ex)
            {
                // On any failure the original text is returned.
                Logger.Main.LogMessage("Unable to replace all in rtf see error #{0}", ex);
                finalText = originalText;
            }
            return finalText;
        }
    }
}
