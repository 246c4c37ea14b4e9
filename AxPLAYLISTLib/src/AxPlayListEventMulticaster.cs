/*
 * Implements the _DPlayListEvents sink, so the control's selection-changed callback is passed on
 * to the AxPlayList wrapper given to the constructor.
 */
namespace AxPLAYLISTLib
{
    using PLAYLISTLib;
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    [ClassInterface(ClassInterfaceType.None)]
    public class AxPlayListEventMulticaster : _DPlayListEvents
    {
        private AxPlayList parent;

        public AxPlayListEventMulticaster(AxPlayList parent)
        {
            this.parent = parent;
        }

        public virtual void OnSelectionChanged()
        {
            // The wrapper is passed as sender with empty EventArgs, because the callback has no
            // parameters to forward.
            this.parent.RaiseOnOnSelectionChanged(this.parent, new EventArgs());
        }
    }
}
