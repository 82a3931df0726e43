using Cydemex.DirectAccess.UI.Exceptions;

namespace Cydemex.DirectAccess.DataLayer
{
    /// <summary>A data layer failure whose UserMessage is shown to the user (see UserException).</summary>
    internal class UserMessageException : UserException
    {
        public UserMessageException(string userMessage)
        {
            UserMessage = userMessage;
        }
    }
}

namespace Cydemex.DirectAccess.Exceptions
{
    /// <summary>The database is held by another instance; UserMessage names the holder.</summary>
    internal class DatabaseLockException : DataLayer.UserMessageException
    {
        public DatabaseLockException(string userMessage)
            : base(userMessage)
        {
        }
    }
}
