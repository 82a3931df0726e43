using System;

using Cydemex.DirectAccess.UI.Events;

namespace Cydemex.DirectAccess.UI
{
    /// <summary>
    /// Base view interface for all application views.
    /// </summary>
    public interface IBaseView
    {
        /// <summary>
        /// Attaches to datasource.
        /// </summary>
        /// <param name="source">The source.</param>
        void AttachToDatasource(object source);

        /// <summary>
        /// Event raised when a view requests that data be saved.
        /// </summary>
        event EventHandler OnSaveRequest;

        /// <summary>
        /// Event raised a view wants to popup something or make some kind of action.
        /// </summary>
        event EventHandler<PopupEventArgs> OnShowPopupRequest;
    }
}
