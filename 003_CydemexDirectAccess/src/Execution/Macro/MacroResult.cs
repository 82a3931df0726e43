/*
 * Carries a macro's output text and a cancel flag back to the caller. DataProcessed defaults to
 * null and CancelExecution to false until set.
 */
namespace Cydemex.DirectAccess.Execution.Macro
{
    public class MacroResult
    {
        public MacroResult()
        {
        }

        private bool cancelExecution;

        public bool CancelExecution
        {
            get { return this.cancelExecution; }
            set { this.cancelExecution = value; }
        }

        private string dataProcessed;

        public string DataProcessed
        {
            get { return dataProcessed; }
            set { dataProcessed = value; }
        }
    }
}
