using Mindscape.LightSpeed;

namespace Cydemex.DirectAccess.DataLayer
{
    /// <summary>A stored clipboard history entry (its transfer form is ClipboardDatumDto).</summary>
    public class ClipboardDatum : Entity<int>
    {
        private string _text;
        private string _registrationTime;
        private byte[] _picture;

        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        /// <summary>When the entry was taken, as text (the DTO's form).</summary>
        public string RegistrationTime
        {
            get { return _registrationTime; }
            set { _registrationTime = value; }
        }

        public byte[] Picture
        {
            get { return _picture; }
            set { _picture = value; }
        }
    }
}
