/*
 * Button that changes its colours and images with mouse state. The mouse handlers set the hover
 * and active flags and call ApplyState. ApplyState picks the back colour, fore colour and
 * background image, then invalidates the button so that OnPaint draws the matching icon. For the
 * back colour, selected wins over pressed, pressed over hover, and hover over normal. ExSelected
 * changes only the back colour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GALDALIA.UnionCatalog.ExFormUI
{
    /// <summary>
    /// 按钮：正常、悬浮、按下三种状态各有背景色、前景色、背景图和图标
    /// </summary>
    public class ExButton : Button
    {
        /// <summary>
        /// hover and active come only from mouse events; selected changes only through ExSelected.
        /// </summary>
        bool hover, active, selected;

        /// <summary>
        /// Setting these colours and images does not call ApplyState. They show only after the
        /// first mouse event or ExSelected assignment.
        /// </summary>
        public Color ExBackColor { get; set; }
        public Color ExForeColor { get; set; }
        public Image ExBackgroundImage { get; set; }
        public Image ExImage { get; set; }
        public Color ExHoverBackColor { get; set; }
        public Color ExHoverForeColor { get; set; }
        public Image ExHoverBackgroundImage { get; set; }
        public Image ExHoverImage { get; set; }
        public Color ExActiveBackColor { get; set; }
        public Color ExActiveForeColor { get; set; }
        public Image ExActiveBackgroundImage { get; set; }
        public Image ExActiveImage { get; set; }
        public Color ExSelectedColor { get; set; }
        /// <summary>
        /// The icon is drawn at this size, 4 px from the left edge and centred vertically.
        /// </summary>
        public Size ImageSize { get; set; } = new Size(16, 16);

        /// <summary>
        /// 选中时背景为ExSelectedColor
        /// </summary>
        public bool ExSelected
        {
            get { return selected; }
            set { selected = value; ApplyState(); }
        }

        void ApplyState()
        {
            BackColor = selected ? ExSelectedColor : active ? ExActiveBackColor : hover ? ExHoverBackColor : ExBackColor;
            ForeColor = active ? ExActiveForeColor : hover ? ExHoverForeColor : ExForeColor;
            // When the current state has no background image, this falls back to
            // ExBackgroundImage.
            BackgroundImage = (active ? ExActiveBackgroundImage : hover ? ExHoverBackgroundImage : null) ?? ExBackgroundImage;
            // Invalidate makes OnPaint run again, so the icon follows the new state as well.
            Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            hover = true;
            ApplyState();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            hover = false;
            ApplyState();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            active = true;
            ApplyState();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // If the pointer left before release, hover is already false, so the button returns to
            // its normal look.
            active = false;
            ApplyState();
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Image image = (active ? ExActiveImage : hover ? ExHoverImage : null) ?? ExImage;
            if (image != null)
            {
                // The top is found by integer division: Height 30 and icon height 16 give 7, and
                // Height 31 also gives 7.
                e.Graphics.DrawImage(image, new Rectangle(4, (Height - ImageSize.Height) / 2, ImageSize.Width, ImageSize.Height));
            }
        }
    }
}
