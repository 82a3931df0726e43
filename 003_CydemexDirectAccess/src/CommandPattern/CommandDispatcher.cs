/*
 * Wraps a delegate so callers can run it later through ICommandDispatcher.Execute. The generic
 * subclass also stores an argument at construction and passes that same value on every Execute
 * call.
 */
namespace Cydemex.DirectAccess.CommandPattern
{
    public class CommandDispatcher : ICommandDispatcher
    {
        TargetNoParam executeMethod;
        
        /// <summary>
        /// Lets the generic subclass be built without a parameterless delegate. Its Execute
        /// override never reads the base field.
        /// </summary>
        protected CommandDispatcher()
        {
        }

        public CommandDispatcher(TargetNoParam executeMethod)
        {
            this.executeMethod = executeMethod;
        }

        #region ICommandDispatcher Members

        public virtual void Execute()
        {
            this.executeMethod();
        }

        #endregion
    }

    public class CommandDispatcher<T> : CommandDispatcher
    {
        TargetParam<T> executeMethod;
        T executeParam;

        public CommandDispatcher(TargetParam<T> executeMethod, T executeParam)
        {
            this.executeMethod = executeMethod;
            this.executeParam = executeParam;
        }

        public override void Execute()
        {
            this.executeMethod(this.executeParam);
        }
    }

}
