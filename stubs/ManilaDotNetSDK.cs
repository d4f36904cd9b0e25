// Stand-in for MichyPrima.ManilaDotNetSDK, the phone's touch controls, which no registry serves: a
// scrolling owner-drawn list, header, button, check box, plain list rows and a message box, with only
// the members the program calls, written from its callers.
namespace MichyPrima.ManilaDotNetSDK
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// A list of owner-drawn rows stacked in insertion order, full width, each Height tall; dragging
    /// scrolls it.
    /// </summary>
    public class KListControl : Control
    {
        public interface IKListItem : IDisposable
        {
            Rectangle Bounds { get; set; }
            int Height { get; set; }
            KListControl Parent { get; set; }
            int YIndex { get; set; }
            void OnMouseDown(int x, int y, ref bool doScroll);
            void OnMouseUp(int x, int y, bool isSamePoint);
            void Render(Graphics g, Rectangle bounds, bool param);
        }

        private readonly List<IKListItem> items = new List<IKListItem>();
        private int offset;
        private Point downPoint;
        private int lastY;
        private bool scrolling;
        private IKListItem pressed;

        public KListControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// Largest number of pixels a drag moves the list at once.
        /// </summary>
        public int MaxVelocity { get; set; }

        public int Count
        {
            get { lock (items) return items.Count; }
        }

        public IKListItem this[int index]
        {
            get { lock (items) return items[index]; }
        }

        public void AddItem(IKListItem item)
        {
            item.Parent = this;
            lock (items) items.Add(item);
            Invalidate();
        }

        public void Clear()
        {
            lock (items) items.Clear();
            offset = 0;
            Invalidate();
        }

        /// <summary>
        /// Paints the item at once, before the next mouse event, as its rows expect.
        /// </summary>
        public void Invalidate(IKListItem item)
        {
            Invalidate(BoundsOf(item));
            Update();
        }

        private Rectangle BoundsOf(IKListItem item)
        {
            int top = -offset;
            foreach (IKListItem each in Snapshot())
            {
                if (each == item)
                    return new Rectangle(0, top, ClientSize.Width, each.Height);
                top += each.Height;
            }
            return Rectangle.Empty;
        }

        private List<IKListItem> Snapshot()
        {
            lock (items) return new List<IKListItem>(items);
        }

        private IKListItem ItemAt(int y)
        {
            int top = -offset;
            foreach (IKListItem item in Snapshot())
            {
                if (y >= top && y < top + item.Height)
                    return item;
                top += item.Height;
            }
            return null;
        }

        private void ScrollBy(int delta)
        {
            int total = 0;
            foreach (IKListItem item in Snapshot())
                total += item.Height;
            int newOffset = Math.Max(0, Math.Min(offset + delta, total - ClientSize.Height));
            if (newOffset != offset)
            {
                offset = newOffset;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            int top = -offset;
            foreach (IKListItem item in Snapshot())
            {
                if (top + item.Height > 0 && top < ClientSize.Height && item.Height > 0)
                {
                    item.Bounds = new Rectangle(0, top, ClientSize.Width, item.Height);
                    item.Render(e.Graphics, item.Bounds, false);
                }
                top += item.Height;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            downPoint = e.Location;
            lastY = e.Y;
            scrolling = true;
            pressed = ItemAt(e.Y);
            if (pressed != null)
                pressed.OnMouseDown(e.X, e.Y, ref scrolling);
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && scrolling)
            {
                int delta = lastY - e.Y;
                if (MaxVelocity > 0)
                    delta = Math.Max(-MaxVelocity, Math.Min(MaxVelocity, delta));
                lastY = e.Y;
                ScrollBy(delta);
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            scrolling = false;
            IKListItem item = ItemAt(e.Y);
            if (item != null)
                item.OnMouseUp(e.X, e.Y, item == pressed && e.Location == downPoint);
            pressed = null;
            Invalidate();
            base.OnMouseUp(e);
        }
    }

    /// <summary>
    /// The title bar of a screen; a 24x24 picture sits at its left.
    /// </summary>
    public class ManilaHeader : Control
    {
        public ManilaHeader()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            TextSize = 10F;
        }

        public FontStyle FontStyle { get; set; }

        public float TextSize { get; set; }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(Color.FromArgb(49, 48, 49));
            using (Font font = new Font(FontFamily.GenericSansSerif, TextSize * 0.75F, FontStyle))
            using (Brush brush = new SolidBrush(Color.White))
            {
                SizeF size = e.Graphics.MeasureString(Text, font);
                e.Graphics.DrawString(Text, font, brush, 40, (Height - size.Height) / 2);
            }
        }
    }

    /// <summary>
    /// A push button that never takes the focus, so the box being typed into keeps it.
    /// </summary>
    public class ManilaButton : Control
    {
        public ManilaButton()
        {
            SetStyle(ControlStyles.Selectable, false);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; Invalidate(); }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            Invalidate();
            base.OnEnabledChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(Enabled ? Color.FromArgb(90, 89, 90) : Color.FromArgb(190, 190, 190));
            using (Pen pen = new Pen(Color.FromArgb(49, 48, 49)))
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? Color.White : Color.Gray,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }

    /// <summary>
    /// A check box that reports every change of Checked, also when it is set in code.
    /// </summary>
    public class ManilaCheckBox : Control
    {
        public delegate void CheckStateChangedEventHandler(bool isChecked);

        public event CheckStateChangedEventHandler CheckStateChanged;

        private bool isChecked;

        public ManilaCheckBox()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                Invalidate();
                if (CheckStateChanged != null)
                    CheckStateChanged(isChecked);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            Checked = !Checked;
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            int side = Math.Min(Width, Height) - 2;
            Rectangle box = new Rectangle((Width - side) / 2, (Height - side) / 2, side, side);
            e.Graphics.FillRectangle(Brushes.White, box);
            e.Graphics.DrawRectangle(Pens.Black, box);
            if (isChecked)
            {
                using (Pen pen = new Pen(Color.Black, 2))
                    e.Graphics.DrawLines(pen, new[] { new Point(box.Left + 3, box.Top + side / 2), new Point(box.Left + side / 2 - 1, box.Bottom - 3), new Point(box.Right - 3, box.Top + 3) });
            }
        }
    }

    /// <summary>
    /// A plain list row with a main and a secondary text.
    /// </summary>
    public class ManilaPanelItem : KListControl.IKListItem
    {
        public ManilaPanelItem()
        {
            Height = 37;
        }

        public Rectangle Bounds { get; set; }
        public int Height { get; set; }
        public KListControl Parent { get; set; }
        public int YIndex { get; set; }
        public string MainText { get; set; }
        public string SecondaryText { get; set; }

        public virtual void OnMouseDown(int x, int y, ref bool doScroll)
        {
        }

        public virtual void OnMouseUp(int x, int y, bool isSamePoint)
        {
        }

        public virtual void Render(Graphics g, Rectangle bounds, bool param)
        {
            using (Brush back = new SolidBrush(Color.FromArgb(239, 235, 239)))
                g.FillRectangle(back, bounds);
            using (Font font = new Font(FontFamily.GenericSansSerif, 8F))
            {
                g.DrawString(MainText, font, Brushes.Black, bounds.X + 5, bounds.Y + 2);
                g.DrawString(SecondaryText, font, Brushes.DimGray, bounds.X + 5, bounds.Y + bounds.Height / 2);
            }
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// A title row between list sections.
    /// </summary>
    public class ManilaPanelSeparatorItem : KListControl.IKListItem
    {
        public ManilaPanelSeparatorItem()
        {
            Height = 16;
        }

        public Rectangle Bounds { get; set; }
        public int Height { get; set; }
        public KListControl Parent { get; set; }
        public int YIndex { get; set; }
        public string Text { get; set; }

        public void OnMouseDown(int x, int y, ref bool doScroll)
        {
            doScroll = true;
        }

        public void OnMouseUp(int x, int y, bool isSamePoint)
        {
        }

        public void Render(Graphics g, Rectangle bounds, bool param)
        {
            using (Brush back = new SolidBrush(Color.FromArgb(90, 89, 90)))
                g.FillRectangle(back, bounds);
            using (Font font = new Font(FontFamily.GenericSansSerif, 7F, FontStyle.Bold))
                g.DrawString(Text, font, Brushes.White, bounds.X + 5, bounds.Y + 1);
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// A modal question with one or two buttons.
    /// </summary>
    public static class ManilaMessageBoxHelper
    {
        /// <summary>
        /// The button pressed. The callers name the first button Option0, OK, Ok, Yes, Result1 or
        /// Right; the second is Option1.
        /// </summary>
        public enum Result
        {
            Option0 = 0,
            OK = Option0,
            Ok = Option0,
            Yes = Option0,
            Result1 = Option0,
            Right = Option0,
            Option1 = 1
        }

        public static Result MessageBoxShow(string title, string text, string button0)
        {
            return MessageBoxShow(title, text, button0, null);
        }

        public static Result MessageBoxShow(string title, string text, string button0, string button1)
        {
            using (Form dialog = new Form())
            {
                dialog.Text = title;
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.StartPosition = FormStartPosition.CenterScreen;
                dialog.ClientSize = new Size(220, 120);
                dialog.MinimizeBox = dialog.MaximizeBox = dialog.ShowInTaskbar = false;
                dialog.Controls.Add(new Label { Text = text, Location = new Point(8, 8), Size = new Size(204, 70) });
                Button first = new Button { Text = button0, DialogResult = DialogResult.Yes, Location = new Point(8, 84), Size = new Size(98, 28) };
                dialog.Controls.Add(first);
                dialog.AcceptButton = first;
                if (button1 != null)
                    dialog.Controls.Add(new Button { Text = button1, DialogResult = DialogResult.No, Location = new Point(114, 84), Size = new Size(98, 28) });
                Form owner = Form.ActiveForm;
                Result result = dialog.ShowDialog() == DialogResult.Yes ? Result.Option0 : Result.Option1;
                // The phone gives the activation back to the screen before the answer is acted on;
                // the X server does it later, so it is waited for here.
                for (int i = 0; i < 50 && owner != null && Form.ActiveForm != owner; i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(10);
                }
                Application.DoEvents();
                return result;
            }
        }
    }
}

// Namespaces that the program names only in using lines.
namespace MichyPrima.ManilaDotNetSDK.ApplicationBlocks.DataAccessLayer.Query
{
}

namespace Krolik
{
}

namespace StylerBase.utils
{
}

namespace Ascending.Utils
{
}
