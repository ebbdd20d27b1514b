/*
 * Tests TransparencyColumn by rendering it over a form whose background image differs from its
 * BackColor, then reading pixels. A second test checks that property setters invalidate only on a
 * new value. The assembly attribute turns off parallel test runs, so the tests that create forms
 * run one at a time.
 */
using System.Drawing;
using System.Windows.Forms;
using ElteRen;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ElteRen.Tests
{
    public class TransparencyColumnTests
    {
        [Fact]
        public void DrawsCircleAndBarsOnTheFormsBackground()
        {
            // The form paints a picture over its BackColor, which the column only shows if its own
            // background is really transparent.
            using (var background = new Bitmap(200, 120))
            using (var form = new Form { BackColor = Color.Yellow, BackgroundImage = background, ClientSize = new Size(200, 120) })
            {
                // The image is painted green so that it can be told apart from the form's yellow
                // BackColor.
                using (var g = Graphics.FromImage(background))
                    g.Clear(Color.Green);
                var column = new TransparencyColumn
                {
                    Bounds = new Rectangle(0, 0, 200, 120),
                    Count = 4,
                    StartAngle = 0,
                    FillColor = Color.White,
                    ReinColor = Color.Red
                };
                form.Controls.Add(column);
                form.Show();
                using (var bitmap = new Bitmap(200, 120))
                {
                    // DrawToBitmap renders the column together with the parent background that
                    // shows through it.
                    column.DrawToBitmap(bitmap, new Rectangle(0, 0, 200, 120));
                    // The circle is 120 across, centred at (100, 60); the bar to the right of
                    // the centre spans 30..50 from it, Cover (10) inside the edge.
                    Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(100, 60).ToArgb());
                    // x 139 is 39 right of the centre x 100, inside the bar's 30..50 span.
                    Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(139, 59).ToArgb());
                    // (2, 2) lies about 114 from the centre (100, 60), outside the radius of 60,
                    // so the green image shows through rather than the yellow BackColor.
                    Assert.Equal(Color.Green.ToArgb(), bitmap.GetPixel(2, 2).ToArgb());
                }
            }
        }

        [Fact]
        public void SettersRedrawOnlyOnANewValue()
        {
            using (var column = new TransparencyColumn())
            {
                // Invalidate raises Invalidated only once a handle exists, so the handle is
                // created first.
                column.CreateControl();
                int invalidated = 0;
                column.Invalidated += (sender, e) => invalidated++;
                column.Count = 5;
                column.Count = 5;
                // Only the first assignment of 5 invalidated; the repeated one changed nothing.
                Assert.Equal(1, invalidated);
                column.ReinColor = Color.Red;
                column.ReinColor = Color.Red;
                // The counter is cumulative: one from Count, one from ReinColor.
                Assert.Equal(2, invalidated);
            }
        }
    }
}
