using System;

namespace Cydemex.DirectAccess
{
    /// <summary>
    /// Object for passing command line parameters to the first instance of Direct Access
    /// </summary>
    [Serializable]
    public class CommandLineParameters
    {
        public CommandLineParameters()
        {
        }


        public bool EnableKeystrokeDetection
        {

            get;

            set;

        }



        public bool DisableKeystrokeDetection
        {

            get;

            set;

        }



        public bool AddCommand
        {

            get;

            set;

        }



        public string Filename
        {

            get;

            set;

        }



        public bool ReadOnly
        {

            get;

            set;

        }



        public bool FromAnotherInstance
        {

            get;

            set;

        }

    } 
}
