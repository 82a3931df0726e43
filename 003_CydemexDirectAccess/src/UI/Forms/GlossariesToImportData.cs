/*
 * One entry of an import request: the source file, the target and current glossaries, the type to
 * use for a new glossary, and whether the import is linked.
 */
using Cydemex.DirectAccess.DataLayer;

namespace Cydemex.DirectAccess.UI.Forms
{
    public class GlossariesToImportData
    {
        public GlossariesToImportData()
        {
        }

        private IGlossary _targetGlossary; public IGlossary TargetGlossary { get { return this._targetGlossary; } set { this._targetGlossary = value; } }
        private IGlossary _currentGlossary; public IGlossary CurrentGlossary {get{return this._currentGlossary;} set{this._currentGlossary = value;} }
        private GlossaryTypes _newGlossaryType; public GlossaryTypes NewGlossaryType { get { return this._newGlossaryType; } set { this._newGlossaryType = value; } }
        private string _sourceFilename; public string SourceFilename { get { return this._sourceFilename; } set { this._sourceFilename = value; } }
        /// <summary>
        /// These are plain properties with no validation; each value keeps its default until it is
        /// assigned.
        /// </summary>
        private bool _linked; public bool Linked { get { return this._linked; } set { this._linked = value; } }
    }
}
