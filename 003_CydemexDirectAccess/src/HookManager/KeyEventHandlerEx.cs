using Cydemex.HookManager.Data;

namespace Cydemex.HookManager.Events
{
    public delegate void KeyEventHandlerEx(object sender, KeyEventArgsEx e);
}
