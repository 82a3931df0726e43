namespace Cydemex.DirectAccess
{
	using System;

    /// <summary>
    /// Used to store an english friendly description of an enum
    /// </summary>
    public sealed class EnumDescriptionAttribute : System.Attribute
    {
            private String _description;

            /// <summary>
            /// The description is fixed at construction and has no setter; a null value is stored
            /// as given.
            /// </summary>
            public EnumDescriptionAttribute(String description)
            {
                  _description = description;
            }

            public String Description
            {
                  get { return _description; }
            }
    }
}
