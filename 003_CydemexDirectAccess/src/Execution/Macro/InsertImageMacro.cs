/*
 * Inserts an image from a local file or a URL into the output, in a form that matches the phrase
 * format. Plain text gets the image through the clipboard and a paste keystroke. RTF gets an
 * embedded picture built by RTFImage, and HTML gets an img tag that holds the original path.
 * Remote images are downloaded once to temp files tracked in the static RemoteImagesCache, which
 * ClearCache empties either fully or for one URL.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.UI;
using Cydemex.DirectAccess.Execution.Macro.Dialog;
using Cydemex.DirectAccess.Helpers;
using Cydemex.DirectAccess.Configuration.Keyboard;

namespace Cydemex.DirectAccess.Execution.Macro
{
    public class InsertImageMacro : AbstractMacro
    {
        /// <summary>
        /// Maps a remote image URL to the temp file holding its download. It is static, so every
        /// instance shares it for the life of the process.
        /// </summary>
        public static Dictionary<string, string> RemoteImagesCache = new Dictionary<string, string>(); 

        public InsertImageMacro()
            : base()
        {
            _marker = "@@";
            ShowsMacroDialog = MacroDialogShowType.Always;
            this.AllowedInRichText = true;
        }

        public static void ClearCache(string specificUrl)
        {
            // A null or empty URL means clear everything: each temp file is deleted, a failed
            // delete is logged and skipped, and then all entries are dropped.
            if (CommandHelper.IsNullOrEmpty(specificUrl))
            {
                foreach (KeyValuePair<string, string> kvp in RemoteImagesCache)
                {
                    try
                    {
                        File.Delete(kvp.Value);
                    }
                    catch (Exception ex)
                    {
                        LogLibrary.Logger.Main.LogException("An exception has occured while deleting cached image", ex);
                    }
                }
                RemoteImagesCache.Clear();
            }
            else
            {
                if (RemoteImagesCache.ContainsKey(specificUrl))
                {
                    try
                    {
                        string path = RemoteImagesCache[specificUrl];
                        // The entry is removed before the delete, so a failed delete still takes
                        // it out of the cache.
                        bool removed = RemoteImagesCache.Remove(specificUrl);
                        File.Delete(path);
                    }
                    catch (Exception ex)
                    {
                        LogLibrary.Logger.Main.LogException("An exception has occured while deleting cached image", ex);
                    }
                }
            }
        }

        public override MacroResult Execute(Cydemex.DirectAccess.Execution.CommandExecutionContext context)
        {
            MacroContext aCtx = new MacroContext(context.Data);
            MacroResult result = new MacroResult();

            string path = aCtx.Argument; 

            try
            {
                Bitmap bitImage = null;

                // HTML output needs no bitmap, because it only references the path.
                if (context.PhraseFormat != PhraseFormatTypes.Html)
                {
                    bool url = FileSystemHelper.IsUrl(path);

                    // An empty path or a missing local file returns the untouched result and
                    // inserts nothing.
                    if (String.IsNullOrEmpty(path) || (!url && !File.Exists(path)))
                        return result;

                    if (url)
                    {
                        string tmp = null;

                        if (RemoteImagesCache.ContainsKey(path))
                        {
                            tmp = RemoteImagesCache[path];
                            LogLibrary.Logger.Main.LogMessage("Remote Image found in the cache");
                        }
                        else
                        {
                            // The URL is added to the cache only after the download returns; if
                            // the download throws, nothing is cached and the exception is logged
                            // below.
                            tmp = Path.GetTempFileName();
                            FileSystemHelper.DownloadRemoteImageFile(path, tmp);
                            RemoteImagesCache.Add(path, tmp);
                        }

                        bitImage = GetImageFromPath(tmp);
                    }
                    else
                    {
                        bitImage = GetImageFromPath(path);
                    }
                }

                // For formats other than HTML, a null bitmap means the file could not be read, and
                // nothing is inserted.
                if (bitImage != null || context.PhraseFormat == PhraseFormatTypes.Html)
                {
                    if (context.PhraseFormat == PhraseFormatTypes.Plain)
                    {
                        // The clipboard is filled through the main form before the paste keystroke
                        // is sent. DataProcessed stays empty because the paste delivers the image.
                        Start.MainForm.UIThreadInvoke(delegate
                        {
                            ClipboardHelper.CopyImageToClipboardMainThread(bitImage);
                        });
                        KeyDispatcher.SendClipboardPaste(false);
                        result.DataProcessed = string.Empty;
                    }
                    else if (context.PhraseFormat == PhraseFormatTypes.Html)
                    {
                        // A path of c:\a.png becomes <img src="c:\a.png" />.
                        result.DataProcessed = string.Format(@"<img src=""{0}"" />", path);
                    }
                    else if (context.PhraseFormat == PhraseFormatTypes.Rtf)
                    {
                        RTFImage rtfImg = new RTFImage();
                        string imageAsRtf = rtfImg.InsertImage(bitImage);
                        bitImage.Dispose();
                        result.DataProcessed = imageAsRtf;
                    }
                }
            }
            catch (Exception exc)
            {
                LogLibrary.Logger.Main.LogException("An exception has occured while inserting image from file '" + aCtx.Argument + "'", exc);
            }
            return result;
        }

        private Bitmap GetImageFromPath(string path)
        {
            // Returns null for an empty path or for a file that does not exist.
            if (!String.IsNullOrEmpty(path))
            {
                if (File.Exists(path))
                {
                    // Copying into a new Bitmap and disposing the one loaded from the file
                    // releases the file, which GDI+ otherwise keeps open for the bitmap's
                    // lifetime.
                    using (Bitmap fileImage = new Bitmap(path))
                    {
                        return new Bitmap(fileImage);
                    }
                }
            }
            return null;
        }

        public override IFormMacro GetEditingDialog()
        {
            return new FormInsertImage();
        }

    }
}
