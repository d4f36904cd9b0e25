/*
 * Wraps a note text box that switches between two layouts: its designer position inside this
 * control, and an enlarged, bordered position on the parent form that leaves room for the soft
 * input panel. The focus and mouse handlers only raise InputPanelChange; the layout switch itself
 * happens when a host sets InputPanelEnable. NoteUserControl_Resize keeps the docked bounds that
 * the restore step returns to. InputPanelHeight must be set before the box is enlarged, since it
 * is subtracted from the parent's height.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsMobile.PocketOutlook;
using CarroDeLaCompra.Entities;

namespace CarroDeLaCompra.Views.Common
{
    public partial class NoteUserControl : UserControl
    {
        private Point textBoxNoteLocation;
        private Size textBoxNoteSize;
        private bool isTextBoxMaximize;

        public NoteUserControl()
        {
            InitializeComponent();
            textBoxNote.Font = UICommon.SmallFont;
        }

        private void SetOriginalPositionTextBoxNote()
        {
            // The small font is restored as the box shrinks back; the maximized layout uses a
            // larger size. The font it replaces is released.
            Font font = textBoxNote.Font;
            textBoxNote.Font = new Font("Helvetica Neue OTS", 8.0F, FontStyle.Regular);
            font.Dispose();
            textBoxNote.BorderStyle = BorderStyle.None;
            textBoxNote.Location = textBoxNoteLocation;
            textBoxNote.Size = textBoxNoteSize;

            // Focus is read before the box is moved back into this control and restored
            // afterwards, so a user who is still typing keeps focus in the box.
            bool isfocus = textBoxNote.Focused;

            this.Parent.Controls.Remove(textBoxNote);
            this.Controls.Add(textBoxNote);

            if (isfocus)
            {
                textBoxNote.Focus();
            }

            isTextBoxMaximize = false;

        }

        private void SetMaximePositionTextBoxNote()
        {
            Font font = textBoxNote.Font;
            textBoxNote.Font = new Font("Helvetica Neue OTS", 10.0F, FontStyle.Regular);
            font.Dispose();
            textBoxNote.BorderStyle = BorderStyle.FixedSingle;
            textBoxNote.Location = new Point((3 * UICommon.ScreenFactor), (32 * UICommon.ScreenFactor));
            // The height fills the parent down to the input panel. For example, with ScreenFactor
            // 1, a parent height of 268 and InputPanelHeight 80, the box is 233 wide and 268 - 80
            // - 36 = 152 high.
            textBoxNote.Size = new Size((233 * UICommon.ScreenFactor), Parent.Height - this.InputPanelHeight - (36 * UICommon.ScreenFactor));

            this.Controls.Remove(textBoxNote);
            // Moving the box into the parent's Controls lets it extend past this control's own
            // bounds, and BringToFront keeps it above the sibling controls.
            this.Parent.Controls.Add(textBoxNote);
            textBoxNote.BringToFront();
            textBoxNote.Focus();

            isTextBoxMaximize = true;
        }

        public bool InputPanelEnable
        {
            set
            {

                // The box is enlarged only when the panel turns on while the box has focus and is
                // not already enlarged. It is restored only when the panel turns off while
                // enlarged. Any other combination changes nothing.
                if (value && textBoxNote.Focused && !isTextBoxMaximize)
                {
                    SetMaximePositionTextBoxNote();
                    return;
                }

                if (!value && isTextBoxMaximize)
                {
                    SetOriginalPositionTextBoxNote();
                    return;
                }
            }
        }

        private void textBoxNote_GotFocus(object sender, EventArgs e)
        {
            // An already enlarged box does not request the panel again when it regains focus.
            if (!isTextBoxMaximize)
            {
                this.ChangeInputPanel(true);
            }
        }

        private void textBoxNote_LostFocus(object sender, EventArgs e)
        {
            this.ChangeInputPanel(false);
        }

        public event EventHandler<EnableEventArgs> InputPanelChange;
        public int InputPanelHeight { set; get; }

        public override string Text
        {
            get
            {
                return textBoxNote.Text;
            }
            set
            {
                textBoxNote.Text = value;
            }
        }
        private void NoteUserControl_Resize(object sender, EventArgs e)
        {
            // Records the designer layout on each resize so restoration returns to the current
            // docked bounds; while the box is maximized its bounds are not the docked ones.
            if (isTextBoxMaximize)
                return;
            textBoxNoteLocation = textBoxNote.Location;
            textBoxNoteSize = textBoxNote.Size;
        }

        private void NoteUserControl_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicking the control's own surface, outside the box, asks the host to hide the input
            // panel.
            ChangeInputPanel(false);
        }

        private void ChangeInputPanel(bool isEnable)
        {
            if (InputPanelChange != null) InputPanelChange(this, new EnableEventArgs { IsEnable = isEnable });
        }
    }
}
