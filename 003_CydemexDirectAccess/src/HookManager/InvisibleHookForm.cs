using System.Collections.Generic;

namespace Cydemex.HookManager
{
    /// <summary>
    /// The keyboard hooks the program has installed (KeyboardHook adds itself while installed).
    /// RequestFormClose takes them all out, so no keystroke is expanded while the crash report is up.
    /// </summary>
    public static class InvisibleHookForm
    {
        private static readonly List<KeyboardHook> hooks = new List<KeyboardHook>();

        internal static void Add(KeyboardHook hook)
        {
            lock (hooks)
            {
                if (!hooks.Contains(hook))
                    hooks.Add(hook);
            }
        }

        internal static void Remove(KeyboardHook hook)
        {
            lock (hooks)
            {
                hooks.Remove(hook);
            }
        }

        public static void RequestFormClose()
        {
            KeyboardHook[] installed;
            lock (hooks)
            {
                installed = hooks.ToArray();
            }
            foreach (KeyboardHook hook in installed)
                hook.Uninstall();
        }
    }
}
