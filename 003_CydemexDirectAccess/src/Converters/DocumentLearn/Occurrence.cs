/*
 * Holds one phrase found while learning from a document, with its frequency, term and uppercase
 * flags, length and abbreviation. Assigning Phrase also fills Abbreviation, so a custom
 * abbreviation must be set after the phrase or it is overwritten.
 */
using Cydemex.DirectAccess.DataLayer;

namespace Cydemex.DirectAccess.Converters.DocumentLearn
{
    public class Occurrence
    {
        string phrase;

        public string Phrase
        {
            get { return phrase; }
            set 
            { 
                phrase = value;
                // Re-derived on every assignment, including null or repeated values, replacing any
                // abbreviation set earlier. Length is stored separately and is not updated here.
                Abbreviation = Command.GetDefaultShort(value);
            }
        }

        int frequency;

        public int Frequency
        {
            get { return frequency; }
            set { frequency = value; }
        }


        bool isTerm;

        public bool IsTerm
        {
            get { return isTerm; }
            set { isTerm = value; }
        }

        int length;

        public int Length
        {
            get { return length; }
            set { length = value; }
        }

        bool isUppercase;

        public bool IsUppercase
        {
            get { return isUppercase; }
            set { isUppercase = value; }
        }

        string abbreviation;

        public string Abbreviation
        {
            get { return abbreviation; }
            set { abbreviation = value; }
        }        
    }
}
