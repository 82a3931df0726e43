using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Cydemex.DirectAccess.Configuration.Stats;

namespace Cydemex.DirectAccess.UI.Forms
{
    /// <summary>
    /// Usage statistics: one row per period (UsageByPeriodInfo) with the phrases executed, the
    /// characters typed and the minutes saved. Periods holds the rows shown.
    /// </summary>
    public class FormStats : FormDialogBase
    {
        private readonly ListView _list = new ListView();
        private readonly List<UsageByPeriodInfo> _periods = new List<UsageByPeriodInfo>();

        public FormStats()
        {
            Text = "Statistics";
            ClientSize = new Size(460, 300);
            StartPosition = FormStartPosition.CenterParent;
            _list.Dock = DockStyle.Fill;
            _list.View = View.Details;
            _list.FullRowSelect = true;
            _list.Columns.Add("Day", 120);
            _list.Columns.Add("Phrases", 90);
            _list.Columns.Add("Characters typed", 120);
            _list.Columns.Add("Minutes saved", 100);
            Controls.Add(_list);
            _list.BringToFront();
            ShowButtonsPanel = true;
        }

        public List<UsageByPeriodInfo> Periods { get { return _periods; } }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            _list.Items.Clear();
            foreach (UsageByPeriodInfo period in _periods)
            {
                _list.Items.Add(new ListViewItem(new[] { period.Day.ToShortDateString(), period.NumCommands.ToString(),
                    period.TypedChars.ToString(), period.SaveTimeInMinutes.ToString() }));
            }
        }
    }
}
