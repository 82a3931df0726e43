namespace Cydemex.DirectAccess.CommandPattern
{
    /// <summary>A command a menu item or shortcut runs.</summary>
    public interface ICommandDispatcher
    {
        void Execute();
    }

    public delegate void TargetNoParam();

    public delegate void TargetParam<T>(T param);
}
