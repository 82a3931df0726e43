using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Cydemex.DirectAccess.UI.Forms
{
    /// <summary>
    /// Numbers the tab order of a container's controls, and of the controls inside them, by their
    /// position on screen, so that Tab follows the layout instead of the order of creation.
    /// </summary>
    public class TabOrderManager
    {
        /// <summary>
        /// AcrossFirst goes along each row, left to right, then down; DownFirst goes down each
        /// column, then right.
        /// </summary>
        public enum TabScheme
        {
            None,
            AcrossFirst,
            DownFirst
        }

        private readonly Control _container;

        public TabOrderManager(Control container)
        {
            _container = container;
        }

        /// <summary>
        /// Sets the TabIndex of every child (recursively) by the scheme and returns the next free
        /// index of the container's own children.
        /// </summary>
        public int SetTabOrder(TabScheme scheme)
        {
            return SetTabOrder(_container, scheme);
        }

        private static int SetTabOrder(Control container, TabScheme scheme)
        {
            IEnumerable<Control> children = container.Controls.Cast<Control>();
            if (scheme == TabScheme.AcrossFirst)
                children = children.OrderBy(c => c.Top).ThenBy(c => c.Left);
            else if (scheme == TabScheme.DownFirst)
                children = children.OrderBy(c => c.Left).ThenBy(c => c.Top);

            int index = 0;
            foreach (Control child in children.ToList())
            {
                if (scheme != TabScheme.None)
                    child.TabIndex = index;
                index++;
                if (child.Controls.Count > 0)
                    SetTabOrder(child, scheme);
            }
            return index;
        }
    }
}
