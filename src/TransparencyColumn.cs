/*
 * Draws a round column section as a filled, outlined circle, with small filled circles for steel
 * bars spaced evenly inside its rim. Each setter stores its value and calls Invalidate only when
 * the value changes, so a repaint goes through the DoPaint override. DoPaint fits the circle to
 * the control's shorter side and centres it. For the bars it saves the graphics state, moves the
 * origin to the centre and rotates once per bar, then restores the state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
// 柱子源码设计开发支持库
namespace ElteRen
{
    //柱子组件
    [ToolboxBitmap(typeof(TransparencyColumn))]
    public class TransparencyColumn : HDFrame.TransparencyControl
    {
        //属性
        //线宽
        float _LineWidth;

        //线色
        Color _LineColor;

        //填充色
        Color _FillColor;

        //起始角
        float _StartAngle;

        //钢筋根数
        int _Count;

        //保护层厚度
        int _Cover;

        //钢筋直径
        int _ReinSize;

        //钢筋色
        Color _ReinColor;

        //初始化
        public TransparencyColumn()
        {
            // Two bars of size 20 are set 10 in from the rim by default; Cover, ReinSize and
            // LineWidth are used directly as pixel lengths in DoPaint.
            this._LineWidth = 2;
            this._LineColor = Color.Black ;
            this._FillColor = Color.White ;
            this._StartAngle = 0;
            this._Count = 2;
            this._Cover = 10;
            this._ReinSize = 20;
            this._ReinColor = Color.Black ;
        }

        //属性定义
        [System.ComponentModel.Category("Stütze")]
        public float LineWidth
        {
            get { return this._LineWidth; }
            set
            {
                // Assigning the current value again is skipped, so it causes no repaint; the other
                // setters follow the same pattern.
                if (this._LineWidth != value)
                {
                    this._LineWidth = value;
                    this.Invalidate();
                }
            }
        }
        [System.ComponentModel.Category("Stütze")]
        public Color LineColor
        {
            get { return this._LineColor; }
            set
            {
                // Color.Equals also compares the named-colour state, so Color.Black and an ARGB
                // colour with the same channels count as different and still trigger a repaint.
                if (!this._LineColor.Equals(value))
                {
                    this._LineColor = value;
                    this.Invalidate();
                }
            }
        }
        [System.ComponentModel.Category("Stütze")]
        public Color FillColor
        {
            get { return this._FillColor; }
            set
            {
                if (!this._FillColor.Equals(value))
                {
                    this._FillColor = value;
                    this.Invalidate();
                }
            }
        }
        [System.ComponentModel.Category("Stütze")]
        public float StartAngle
        {
            get { return this._StartAngle; }
            set
            {
                if (this._StartAngle != value)
                {
                    this._StartAngle = value;
                    this.Invalidate();
                }
            }
        }
        [System.ComponentModel.Category("Stütze")]
        public int Count
        {
            get { return this._Count; }
            set
            {
                if (this._Count != value)
                {
                    this._Count = value;
                    this.Invalidate();
                }
            }
        }
        [System.ComponentModel.Category("Stütze")]
        public int Cover
        {
            get { return this._Cover; }
            set
            {
                if (this._Cover != value)
                {
                    this._Cover = value;
                    this.Invalidate();
                }
            }
        }
        [System.ComponentModel.Category("Stütze")]
        public int ReinSize
        {
            get { return this._ReinSize; }
            set
            {
                if (this._ReinSize != value)
                {
                    this._ReinSize = value;
                    this.Invalidate();
                }
            }
        }

        [System.ComponentModel.Category("Stütze")]
        public Color ReinColor
        {
            get { return this._ReinColor; }
            set
            {
                if (!this._ReinColor.Equals(value))
                {
                    this._ReinColor = value;
                    this.Invalidate();
                }
            }
        }

        //重载重绘函数
        protected override void DoPaint(Graphics g)
        {
            // With a 200 by 100 control, the diameter is 100 and the circle rectangle is at (50,
            // 0) with size 99 by 99. Its centre, (99.5, 49.5), becomes the origin for the bars.
            float diameter=0;
            float ang=0;
            RectangleF r;
            Pen p;
            GraphicsState gst;

            //画外圈
            //计算直径
            diameter = Math.Min(this.Height, this.Width);
            //计算左上角坐标
            r = new RectangleF((this.Width - diameter) / 2, (this.Height - diameter) / 2, diameter-1, diameter-1);
            //画笔
            p = new Pen(this._LineColor,this._LineWidth);
            // The stroke is centred on the outline, so half the line width lies outside r.
            p.Alignment = PenAlignment.Center;
            // The fill comes first so that the outline is drawn over its edge.
            using (SolidBrush fill = new SolidBrush(_FillColor)) g.FillEllipse(fill, r);
            g.DrawEllipse(p, r);
            p.Dispose();

            //画钢筋
            //保存坐标系
            gst = g.Save();
            //设置原点到中心
            g.TranslateTransform(r.X+r.Width/2,r.Y+r.Height/2 );
            //计算钢筋之间的夹角
            ang = 360f / _Count;
            //创建包围钢 筋的矩形
            r = new RectangleF(diameter / 2f - _Cover - _ReinSize, -_ReinSize / 2f, _ReinSize - 1, _ReinSize - 1);
            //旋转改变起始角
            g.RotateTransform(-_StartAngle);
            //循环显示钢筋
            for (int i = 0; i <= _Count-1; i++)
            {
                 // Every bar uses the same rectangle on the positive x axis. With diameter 100,
                 // Cover 10 and ReinSize 20, it spans x from 20 to 39. A Count of zero or less
                 // draws no bars.
                 using (SolidBrush rein = new SolidBrush(_ReinColor)) g.FillEllipse(rein, r);
                 // Rotations add up, so bar i sits StartAngle plus i times 360/Count away from the
                 // x axis. Because the angle is negated, the bars turn counter-clockwise on
                 // screen. With Count 2 the two bars are 180 degrees apart.
                 g.RotateTransform(-ang);
            }
            //重置坐标系
            g.Restore(gst);
        }
    }
}
