/*
 * Holds one web browser's key, display name and executable path plus a default flag. The website
 * details control uses instances as combo box items, so ToString supplies the text each item
 * shows.
 */
using System;

namespace Cydemex.DirectAccess.Execution
{
    public class BrowserInfo
    {
        /// <summary>
        /// Fixed at -1, so IconIndex never reports an icon; the website control works out its own
        /// icon index for each browser instead.
        /// </summary>
        const int  iconIndex = -1;

        string browserName;

        string browserPath;

        string browserKey;

        bool  bIsDefault;

        public BrowserInfo(string brKey, string brName, string brPath)
        {
            IsDefault = false;
            Key = brKey;
            browserName = brName;
            Path = brPath;
        }

        public override string ToString()
        {
            // For the default browser the name is followed by a space and the localized default
            // marker; otherwise the bare name is returned.
            if (IsDefault)
            {
                return browserName + " " + Properties.Resources.BrowserDefault;
            }
            return browserName;
        }

        public string Name
        {
            get
            {
                return browserName;
            }
            set
            {
                browserName = value;
            }
        }

        public string Path
        {
            get
            {
                return browserPath;
            }
            set
            {
                browserPath = value;
            }
        }

        public string Key
        {
            get
            {
                return browserKey;
            }
            set
            {
                browserKey = value;
            }
        }

        public Int32 IconIndex
        {
            get
            {
                return iconIndex;
            }
        }

        public bool IsDefault
        {
            get
            {
                return bIsDefault;
            }
            set
            {
                bIsDefault = value;
            }
        }

    }
}
