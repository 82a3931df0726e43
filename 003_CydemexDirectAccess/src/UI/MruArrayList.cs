/*
 * Keeps a recent-files list in two places at once: the ArrayList holds the paths newest first, and
 * the panel holds one AppMenuFileLabel per path in the order added, so the oldest label sits at
 * Controls[0]. Inserting a path drops a case-insensitive duplicate, evicts the label at
 * Controls[0] when the list is at MaxRecent, then adds the path at the front of the list and a new
 * docked label. Changes end by renumbering the captions, and a click on a label is re-raised as
 * LabelClicked.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using Cydemex.DirectAccess.Configuration;

namespace Cydemex.DirectAccess.UI
{
    public class MruArrayList : ArrayList
    {
        private PanelControl _container;
        private Image _imageChecked;
        private Image _imageUnchecked;

        public event EventHandler LabelClicked;

        public MruArrayList(PanelControl cont, Image iChecked, Image iUnchecked)
        {
            _imageChecked = iChecked;
            _imageUnchecked = iUnchecked;
            _container = cont;
        }

        /// <summary>
        /// The limit read is MaxRecent from the general configuration; for example, with MaxRecent
        /// 3 and 5 entries, the two oldest are evicted before the captions are renumbered.
        /// </summary>
        public void ReduceListToElements(int numElements)
        {
            int maxRecent = ConfigurationManager.Instance().GeneralConfigInfo.MaxRecent;
            while (maxRecent < Count)
            {
                RemoveOldestElement();
            }
            UpdateCaptions();
        }

        public void RemoveRecentFile(string filename)
        {
            // Each child of the panel is cast to AppMenuFileLabel, so the panel must hold only
            // labels added here. The match uses Equals on the tag, which is case-sensitive, unlike
            // InsertElement. Disposing a label removes it from the panel, so the loop breaks at
            // once.
            foreach (AppMenuFileLabel label in _container.Controls)
            {
                if (label.Tag.Equals(filename))
                {
                    Remove(filename);
                    label.LabelClick -= Label_LabelClick;
                    label.Dispose();
                    break;
                }
            }
            UpdateCaptions();
        }

        public void InsertElement(object value)
        {
            int maxRecent = ConfigurationManager.Instance().GeneralConfigInfo.MaxRecent;
            string filename = value.ToString();

            foreach (AppMenuFileLabel label in _container.Controls)
            {
                string tag = (string)label.Tag;
                if (string.Compare(tag, filename, StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    Remove(tag);
                    label.LabelClick -= Label_LabelClick;
                    label.Dispose();
                    break;
                }
            }

            // If the panel is empty at this point (say MaxRecent 0 with nothing listed),
            // RemoveOldestElement returns false and the path is not added.
            bool canInsert = true;
            if (Count >= maxRecent)
            {
                canInsert = RemoveOldestElement();
            }

            if (canInsert)
            {
                // Insert(0) keeps the list newest first, while Controls.Add appends the label at
                // the end, so the two orders run opposite.
                Insert(0, filename);
                AppMenuFileLabel newLabel = new AppMenuFileLabel();
                _container.Controls.Add(newLabel);
                newLabel.Tag = filename;
                newLabel.Text = GetFileName(filename);
                newLabel.Glyph = Cydemex.DirectAccess.Resources.GlobalResources.database16;
                newLabel.ShowCheckButton = false;
                newLabel.AutoHeight = true;
                newLabel.Dock = DockStyle.Top;
                newLabel.Image = _imageUnchecked;
                newLabel.SelectedImage = _imageChecked;

                SuperToolTip toolTip = new SuperToolTip();
                toolTip.Items.AddTitle(GetFileName(filename));
                toolTip.Items.Add(filename);
                newLabel.SuperTip = toolTip;

                newLabel.LabelClick += Label_LabelClick;
                UpdateCaptions();
            }
        }

        private void Label_LabelClick(object sender, EventArgs e)
        {
            if (LabelClicked != null)
            {
                // The sender passed on is the label's path string, not the label itself.
                LabelClicked(((AppMenuFileLabel)sender).Tag.ToString(), e);
            }
        }

        private bool RemoveOldestElement()
        {
            if (_container.Controls.Count > 0)
            {
                AppMenuFileLabel label = _container.Controls[0] as AppMenuFileLabel;
                Remove(label.Tag);
                label.LabelClick -= Label_LabelClick;
                label.Dispose();
                return true;
            }
            return false;
        }

        private string GetFileName(object path)
        {
            // An empty path makes the FileInfo constructor throw an ArgumentException.
            FileInfo info = new FileInfo(path.ToString());
            return info.Name;
        }

        private void UpdateCaptions()
        {
            int index = 0;
            foreach (AppMenuFileLabel label in _container.Controls)
            {
                // The numbers count down: with 3 labels, Controls[0] gets 3, then 2, then 1, so
                // the newest label gets 1.
                label.Caption = string.Format(global::A.DL.B(148960), _container.Controls.Count - index);
                index++;
            }
        }
    }
}
