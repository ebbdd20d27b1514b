/*
 * Base for controls that draw only their own shapes and let the parent's background show around
 * them. The constructor turns on transparent back colour and user painting, and each repaint hands
 * the Graphics to the derived class's DoPaint.
 */
using System.Drawing;
using System.Windows.Forms;

namespace HDFrame
{
    //透明背景控件：父控件的背景在派生类所画的图形周围透出
    public abstract class TransparencyControl : Control
    {
        public TransparencyControl()
        {
            // ResizeRedraw repaints on every resize, since DoPaint reads Width and Height.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw, true);
            // This must follow SetStyle, because Windows Forms rejects a transparent BackColor
            // unless SupportsTransparentBackColor is set.
            this.BackColor = Color.Transparent;
        }

        //重绘时调用派生类的绘图函数
        protected override void OnPaint(PaintEventArgs e)
        {
            // Paint handlers run first, so DoPaint draws on top of them.
            base.OnPaint(e);
            this.DoPaint(e.Graphics);
        }

        //派生类在此绘图
        protected abstract void DoPaint(Graphics g);
    }
}
