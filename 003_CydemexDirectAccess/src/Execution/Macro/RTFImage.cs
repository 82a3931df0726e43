/*
 * Converts a bitmap into an RTF picture group that holds Windows metafile data as hex text.
 * InsertImage reads the image's DPI, and WriteRtfHeader uses it to append the picture size control
 * words. WriteRtfImage draws the bitmap into an in-memory EMF, converts that to WMF bytes through
 * GdipEmfToWmfBits and appends them as hex; the closing text comes last. Output builds up in _rtf,
 * which is never cleared, so each instance serves a single image.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.IO;

namespace Cydemex.DirectAccess.Execution.Macro    
{
    public class RTFImage
    {
        #region External Methods

        [DllImport("gdiplus.dll")]
        private static extern uint GdipEmfToWmfBits(
            IntPtr _hEmf,
            uint _bufferSize,
            byte[] _buffer,
            int _mappingMode,
            EmfToWmfBitsFlags _flags);

        [DllImport("gdi32.dll")]
        private static extern bool DeleteEnhMetaFile(IntPtr _hemf);

        #endregion

        #region Private Constants

        private const string UNKNOWN_FORMATTED_ERROR_MESSAGE = "UNKNOWN";

        /// <summary>
        /// Hundredths of a millimetre in one inch, used for \picw and \pich.
        /// </summary>
        private const int HMM_PER_INCH = 2540;

        /// <summary>
        /// Twips in one inch, used for the goal sizes.
        /// </summary>
        private const int TWIPS_PER_INCH = 1440;

        private const int MM_TEXT = 1;
        private const int MM_LOMETRIC = 2;
        private const int MM_HIMETRIC = 3;
        private const int MM_LOENGLISH = 4;
        private const int MM_HIENGLISH = 5;
        private const int MM_TWIPS = 6;
        private const int MM_ISOTROPIC = 7;
        private const int MM_ANISOTROPIC = 8;

        #endregion

        private readonly StringBuilder _rtf;

        private string _rtfEnd = global::A.DL.B(13229);

        public RTFImage()
        {
            _rtf = new StringBuilder();
        }

        public string InsertImage(Bitmap image)
        {
            // Despite their names, these hold the image's DPI, which WriteRtfHeader divides pixel
            // counts by.
            float hundrethsOfMillimeterPerPixelX;
            float hundrethsOfMillimeterPerPixelY;
            Bitmap imageStored = image;

            try
            {
                using (Graphics grp = Graphics.FromImage(image))
                {
                    hundrethsOfMillimeterPerPixelX = grp.DpiX;
                    hundrethsOfMillimeterPerPixelY = grp.DpiY;
                }
            }
            catch (Exception exc)
            {
                Cydemex.LogLibrary.Logger.Main.LogException("An exception occurred in InsertImage. Therefore, using fallback", exc);

                //Badly handled exception in .NET 2.0 (On certain PNG images).The following is a fallback to copy the image
                Bitmap image2 = new Bitmap(image.Width, image.Height);

                // If no Graphics can be created for the image, it is redrawn into a new Bitmap of
                // the same size. That copy is then measured and embedded instead of the original.
                using (Graphics grp1 = Graphics.FromImage(image2))
                {
                    grp1.DrawImage(image, new Rectangle(0, 0, image2.Width, image2.Height), 0, 0, image2.Width, image2.Height, GraphicsUnit.Pixel);
                    hundrethsOfMillimeterPerPixelX = grp1.DpiX;
                    hundrethsOfMillimeterPerPixelY = grp1.DpiY;

                    imageStored = image2;
                }     
            }
            WriteRtfHeader(imageStored, hundrethsOfMillimeterPerPixelX, hundrethsOfMillimeterPerPixelY);
            WriteRtfImage(imageStored);

            return _rtf.Append(_rtfEnd).ToString();
        }

        private void WriteRtfHeader(Image img, float _hmmPerPixelX, float _hmmPerPixelY)
        {
            // The size in inches is pixels divided by DPI. A 192-pixel-wide image at 96 DPI is 2
            // inches wide, which gives picw 5080 and picwgoal 2880.
            int widthHmm = (int)Math.Round((float)img.Width / _hmmPerPixelX * HMM_PER_INCH);
            int heigthHmm = (int)Math.Round((float)img.Height / _hmmPerPixelY * HMM_PER_INCH);
            int widthTwips = (int)Math.Round((float)img.Width / _hmmPerPixelX * TWIPS_PER_INCH);
            int heightTwips = (int)Math.Round((float)img.Height / _hmmPerPixelY * TWIPS_PER_INCH);

            _rtf.Append(@"{\pict");
            // Declares metafile data with mapping mode 8, the same MM_ANISOTROPIC mode the
            // conversion below uses.
            _rtf.Append(@"\wmetafile" + MM_ANISOTROPIC);
            _rtf.Append(@"\picw" + widthHmm);
            _rtf.Append(@"\pich" + heigthHmm);
            _rtf.Append(@"\picwgoal" + widthTwips);
            _rtf.Append(@"\pichgoal" + heightTwips);
            _rtf.Append(global::A.DL.B(3473));
        }

        private void WriteRtfImage(Image _image)
        {
            MemoryStream _mstream = null;
            Graphics _imageGraphics = null;
            Metafile _newMetafile = null;

            try
            {
                _mstream = new MemoryStream();
                using (Graphics _graphics = _imageGraphics = Graphics.FromImage(_image))
                {
                    // The image's device context is the reference for the new metafile, which is
                    // recorded into _mstream. The context is released before this Graphics is
                    // disposed.
                    IntPtr _imageHdc = _imageGraphics.GetHdc();
                    _newMetafile = new Metafile((Stream)_mstream, _imageHdc);
                    _imageGraphics.ReleaseHdc(_imageHdc);
                }
      
                using (Graphics _graphics = _imageGraphics = Graphics.FromImage((Image)_newMetafile))
                {
                    // Drawing into the metafile's Graphics records the bitmap as the metafile's
                    // content.
                    _imageGraphics.DrawImage(_image, new Rectangle(0, 0, _image.Width, _image.Height));
                }

                byte[] _metaFileBytes = null;

                using (Metafile _newMetafile2 = _newMetafile)
                {
                    // After GetHenhmetafile the handle is owned by the caller, which is why
                    // DeleteEnhMetaFile follows the conversion.
                    IntPtr _henhmetafile = _newMetafile.GetHenhmetafile();
                    // The first call, with a null buffer, returns the size needed; the second call
                    // fills a buffer of that size.
                    uint _bufferSize = GdipEmfToWmfBits(_henhmetafile, 0, null, MM_ANISOTROPIC, EmfToWmfBitsFlags.EmfToWmfBitsFlagsDefault);
                    _metaFileBytes = new byte[_bufferSize];
                    uint _convertedSize = GdipEmfToWmfBits(_henhmetafile, _bufferSize, _metaFileBytes, MM_ANISOTROPIC, EmfToWmfBitsFlags.EmfToWmfBitsFlagsDefault);
                    DeleteEnhMetaFile(_henhmetafile);
                }

                for (int i = 0; i < _metaFileBytes.Length; i++)
                {
                    // Each byte becomes two lowercase hex digits, so a 1000-byte metafile adds
                    // 2000 characters.
                    _rtf.Append(string.Format("{0:x02}", _metaFileBytes[i]));
                }

                if (_mstream != null)
                {
                    _mstream.Flush();
                    _mstream.Close();
                }
            }
            finally
            {
                // Disposes whatever was created, even when a step throws. On the normal path the
                // using block above has already disposed the metafile.
                if (_imageGraphics != null)
                    _imageGraphics.Dispose();
                if (_newMetafile != null)
                    _newMetafile.Dispose();
                if (_mstream != null)
                {
                    _mstream.Flush();
                    _mstream.Close();
                }
            }
         }

        private enum EmfToWmfBitsFlags
        {
            EmfToWmfBitsFlagsDefault = 0x00000000,
            EmfToWmfBitsFlagsEmbedEmf = 0x00000001,
            EmfToWmfBitsFlagsIncludePlaceable = 0x00000002,
            EmfToWmfBitsFlagsNoXORClip = 0x00000004
        };
    }
}   
