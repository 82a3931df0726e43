using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using DevExpress.Utils;

namespace Cydemex.DirectAccess.Configuration
{
    /// <summary>
    /// Keeps the pictures that the phrase lists show beside each phrase. The first pictures of
    /// CommandsPictures are the program's standard ones (from the main window); icons of phrases
    /// (a program's icon, a picked icon, a stored picture) are added after them, each once, and
    /// a phrase's ImageIndex points into the collection.
    /// </summary>
    public class ImagesManager
    {
        private ImageCollection _commandsPictures;
        private int _standardPicturesCount = -1;
        private readonly List<Image> _storedPictures = new List<Image>();
        private readonly Dictionary<string, int> _indexByKey = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

        public ImagesManager()
        {
        }

        /// <summary>
        /// The collection the phrase lists draw their icons from.
        /// </summary>
        public ImageCollection CommandsPictures
        {
            get { return _commandsPictures; }
            set
            {
                _commandsPictures = value;
                _standardPicturesCount = value == null ? -1 : value.Images.Count;
                _storedPictures.Clear();
                _indexByKey.Clear();
            }
        }

        /// <summary>
        /// Number of standard pictures at the start of the collection.
        /// </summary>
        public int StandardPicturesCount
        {
            get { return Math.Max(0, _standardPicturesCount); }
        }

        /// <summary>
        /// Back to the standard pictures only: the icons stored for the phrases of the previous
        /// database are dropped. Called when a database is opened.
        /// </summary>
        public void LoadStandardPictures()
        {
            if (_commandsPictures == null)
                return;
            if (_standardPicturesCount < 0)
                _standardPicturesCount = _commandsPictures.Images.Count;
            TrimToStandard();
        }

        /// <summary>
        /// Drops every stored phrase icon. Called when the database is closed.
        /// </summary>
        public void ClearAllPictures()
        {
            TrimToStandard();
        }

        /// <summary>
        /// Puts the stored icons back into the collection after the standard pictures, in the
        /// order they were stored, so every index handed out stays valid (for example after the
        /// collection was cleared or replaced by the view).
        /// </summary>
        public void RegisterCommandsPictures()
        {
            if (_commandsPictures == null)
                return;
            int standard = StandardPicturesCount;
            var images = _commandsPictures.Images;
            for (int i = 0; i < _storedPictures.Count; i++)
            {
                int index = standard + i;
                if (index < images.Count)
                {
                    if (!ReferenceEquals(images[index], _storedPictures[i]))
                        images[index] = _storedPictures[i];
                }
                else
                {
                    images.Add(_storedPictures[i]);
                }
            }
        }

        /// <summary>
        /// Adds a picture (stored once by its content) and returns its index in the collection.
        /// </summary>
        public int StoreIcon(Bitmap bmp)
        {
            if (bmp == null)
                return DataLayer.Command.DefaultImageIndex;
            return Store(ContentKey(bmp), new Bitmap(bmp));
        }

        /// <summary>
        /// Adds a file's icon (stored once per file name) and returns its index in the collection.
        /// </summary>
        public int StoreIconWithFilename(string filename, Icon icon)
        {
            if (icon == null)
                return DataLayer.Command.DefaultImageIndex;
            string key = "file:" + (filename ?? string.Empty);
            int index;
            if (_indexByKey.TryGetValue(key, out index))
                return index;
            index = Store(ContentKey(icon.ToBitmap()), icon.ToBitmap());
            _indexByKey[key] = index;
            return index;
        }

        private int Store(string key, Image image)
        {
            int index;
            if (_indexByKey.TryGetValue(key, out index))
                return index;
            if (_commandsPictures == null)
                _commandsPictures = new ImageCollection();
            if (_standardPicturesCount < 0)
                _standardPicturesCount = _commandsPictures.Images.Count;
            // Stored icons sit right after the standard ones and the earlier stored icons.
            RegisterCommandsPictures();
            _storedPictures.Add(image);
            index = StandardPicturesCount + _storedPictures.Count - 1;
            if (index < _commandsPictures.Images.Count)
                _commandsPictures.Images[index] = image;
            else
                _commandsPictures.Images.Add(image);
            _indexByKey[key] = index;
            return index;
        }

        private void TrimToStandard()
        {
            _storedPictures.Clear();
            _indexByKey.Clear();
            if (_commandsPictures == null)
                return;
            var images = _commandsPictures.Images;
            int standard = StandardPicturesCount;
            while (images.Count > standard)
                images.Remove(images[images.Count - 1]);
        }

        private static string ContentKey(Bitmap bmp)
        {
            using (var ms = new MemoryStream())
            {
                bmp.Save(ms, ImageFormat.Png);
                return "png:" + Convert.ToBase64String(System.Security.Cryptography.MD5.Create().ComputeHash(ms.ToArray()));
            }
        }

        /// <summary>
        /// The picture stored in a phrase (PNG, BMP or ICO bytes); null when the data is empty or
        /// broken.
        /// </summary>
        public static Bitmap ConvertToIcon(byte[] iconData)
        {
            if (iconData == null || iconData.Length == 0)
                return null;
            try
            {
                using (var ms = new MemoryStream(iconData))
                using (var image = Image.FromStream(ms))
                {
                    return new Bitmap(image);
                }
            }
            catch (ArgumentException)
            {
                return null;
            }
            catch (ExternalException)
            {
                return null;
            }
        }

        /// <summary>
        /// The icon the shell shows for a file or folder; null when the path does not exist.
        /// </summary>
        public static Icon GetAssociatedIcon(string path, bool smallIcon)
        {
            if (string.IsNullOrEmpty(path))
                return null;
            Icon icon = null;
            try
            {
                if (File.Exists(path))
                {
                    if (string.Equals(Path.GetExtension(path), ".ico", StringComparison.OrdinalIgnoreCase))
                        icon = new Icon(path);
                    else
                        icon = Icon.ExtractAssociatedIcon(path);
                }
                else if (Directory.Exists(path))
                {
                    icon = (Icon)SystemIcons.WinLogo.Clone();
                }
            }
            catch (Exception)
            {
                icon = null;
            }
            if (icon == null)
                return null;
            return Resize(icon, smallIcon);
        }

        /// <summary>
        /// The icon at the given index of an icon file or a program; null when the file holds
        /// none at that index.
        /// </summary>
        public static Icon ExtractSpecificIcon(string file, int index, bool largeIcon)
        {
            if (string.IsNullOrEmpty(file) || !File.Exists(file) || index < 0)
                return null;
            try
            {
                if (string.Equals(Path.GetExtension(file), ".ico", StringComparison.OrdinalIgnoreCase))
                {
                    // An .ico file holds one icon in several sizes: index 0 is the only one.
                    if (index != 0)
                        return null;
                    return Resize(new Icon(file), !largeIcon);
                }
                if (index == 0)
                    return GetAssociatedIcon(file, !largeIcon);
            }
            catch (Exception)
            {
            }
            return null;
        }

        private static Icon Resize(Icon icon, bool smallIcon)
        {
            int size = smallIcon ? 16 : 32;
            if (icon.Width == size && icon.Height == size)
                return icon;
            try
            {
                return new Icon(icon, size, size);
            }
            catch (Exception)
            {
                return icon;
            }
        }
    }
}
