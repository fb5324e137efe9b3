// Stand-in for the Office command bar interop (assembly office, namespace Microsoft.Office.Core), part of the
// Outlook host program, which is not in this tree. Plain managed objects with only the members the add-in
// calls: menus and buttons of an explorer or inspector window, and Execute to press a button as a user would.
using System.Collections.Generic;

namespace Microsoft.Office.Core
{
    public enum MsoControlType
    {
        msoControlButton = 1,
        msoControlPopup = 10
    }

    public delegate void _CommandBarButtonEvents_ClickEventHandler(CommandBarButton Ctrl, ref bool CancelDefault);

    public class CommandBars
    {
        private readonly Dictionary<string, CommandBar> m_bars = new Dictionary<string, CommandBar>();

        // A window's bars ("Menu Bar", "Standard") exist once asked for.
        public CommandBar this[object Index]
        {
            get
            {
                string name = (string)Index;
                if (!m_bars.ContainsKey(name))
                    m_bars[name] = new CommandBar { Name = name };
                return m_bars[name];
            }
        }
    }

    public class CommandBar
    {
        public string Name { get; set; }
        public CommandBarControls Controls { get; } = new CommandBarControls();
    }

    public class CommandBarControls : List<CommandBarControl>
    {
        public CommandBarControl Add(object Type = null, object Id = null, object Parameter = null, object Before = null, object Temporary = null)
        {
            CommandBarControl control;
            if (Type is MsoControlType && (MsoControlType)Type == MsoControlType.msoControlPopup)
                control = new CommandBarPopup();
            else
                control = new CommandBarButton();
            base.Add(control);
            return control;
        }
    }

    public class CommandBarControl
    {
        public string Caption { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public bool BeginGroup { get; set; }
    }

    public class CommandBarPopup : CommandBarControl
    {
        public CommandBarControls Controls { get; } = new CommandBarControls();
    }

    public class CommandBarButton : CommandBarControl
    {
        public event _CommandBarButtonEvents_ClickEventHandler Click;

        // Presses the button: an enabled button raises Click.
        public void Execute()
        {
            bool cancel = false;
            if (Enabled && Click != null)
                Click(this, ref cancel);
        }
    }
}
