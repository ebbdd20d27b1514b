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
            using (var form = new Form { BackColor = Color.Yellow, ClientSize = new Size(200, 120) })
            {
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
                    column.DrawToBitmap(bitmap, new Rectangle(0, 0, 200, 120));
                    // The circle is 120 across, centred at (100, 60); the bar to the right of
                    // the centre spans 30..50 from it, Cover (10) inside the edge.
                    Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(100, 60).ToArgb());
                    Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(139, 59).ToArgb());
                    Assert.Equal(Color.Yellow.ToArgb(), bitmap.GetPixel(2, 2).ToArgb());
                }
            }
        }

        [Fact]
        public void SettersRedrawOnlyOnANewValue()
        {
            using (var column = new TransparencyColumn())
            {
                column.CreateControl();
                int invalidated = 0;
                column.Invalidated += (sender, e) => invalidated++;
                column.Count = 5;
                column.Count = 5;
                Assert.Equal(1, invalidated);
                column.ReinColor = Color.Red;
                column.ReinColor = Color.Red;
                Assert.Equal(2, invalidated);
            }
        }
    }
}
