namespace Cydemex.DirectAccess.Execution.Macro
{
    /// <summary>
    /// This class bind a parameter value to its name. This class is used in the Macro Context class
    /// </summary>
    public class ParamInfo
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="ParamInfo"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        public ParamInfo(string name)
        {
            // Value starts as an empty string here, unlike the parameterless constructor.
            this.Name = name;
            this.Value = string.Empty;
            this.DisplayDefault = false;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ParamInfo"/> class.
        /// </summary>
        public ParamInfo()
        {
            // Name and Value stay null until set. MacroContext.SetParameterValue always sets both.
            DisplayDefault = false;
        }

        /// <summary>
        /// The name of the parameter
        /// </summary>
        private string _name;
        /// <summary>
        /// Gets or sets the name of the parameter of the param info.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// The string value of the parameter
        /// </summary>
        private string _value;

        /// <summary>
        /// Gets or sets the string value of the parameter of the param info.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// To indicate if this param did appear in the title of the command
        /// </summary>
        private bool _displayDefault;

        /// <summary>
        /// Gets or sets whether the string value of the parameter of the param info must always be displayed in the command title.
        /// </summary>
        /// <value>
        ///   <c>true</c> to always display; otherwise, <c>false</c>.
        /// </value>
        public bool DisplayDefault
        {
            get { return _displayDefault; }
            set { _displayDefault = value; }
        }
    }
}
