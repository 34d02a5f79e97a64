using System;

namespace Galretor.Controls.Utilities
{
    /// <summary>
    /// Content of a dialog window: the window calls Return when OK (true) or Cancel (false) is
    /// pressed, and the content raises DialogResult when it is done.
    /// </summary>
    public interface IDialog
    {
        event Action<bool> DialogResult;
        void Return(bool result);
    }
}
