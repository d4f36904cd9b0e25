// Stand-in for Microsoft.WindowsCE.Forms.InputPanel, the phone's on-screen keyboard, which a desktop
// doesn't have: it keeps the Enabled state and reports its changes, with the keyboard's bounds.
namespace Microsoft.WindowsCE.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;

    public class InputPanel : Component
    {
        private bool enabled;

        public InputPanel(IContainer container)
        {
            container.Add(this);
        }

        public event EventHandler EnabledChanged;

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if (enabled == value)
                    return;
                enabled = value;
                if (EnabledChanged != null)
                    EnabledChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The phone keyboard's place at the bottom of a 240x320 screen.
        /// </summary>
        public Rectangle Bounds
        {
            get { return new Rectangle(0, 188, 240, 80); }
        }
    }
}
