/*
 * Runs xUnit checks on GroupBox. One test expects the first child control, the caption, to take
 * the Title's measured size plus four pixels of width and to widen for longer text. The other
 * renders the box into a bitmap at 96 and 192 DPI. It expects a frame one or two pixels thick
 * whose top edge runs through the caption's vertical middle.
 */
using System;
using System.Drawing;
using Xunit;

namespace GPSTracka.Tests
{
    public class GroupBoxTests
    {
        [Fact]
        public void CaptionFollowsAndFitsTitle()
        {
            using (var box = new GroupBox())
            {
                box.Title = "Position";
                Assert.Equal("Position", box.Title);

                // Xvfb's screen is 96 DPI, so the caption takes the unhalved branch.
                var label = box.Controls[0];
                using (var g = box.CreateGraphics())
                {
                    // The test measures with the box's own Graphics and the label's font.
                    // Convert.ToInt32 rounds to the nearest integer, so a measured width of 52.3
                    // gives 52.3 + 4 = 56.3, which rounds to 56.
                    var size = g.MeasureString("Position", label.Font);
                    Assert.Equal(96f, g.DpiX);
                    Assert.Equal(Convert.ToInt32(size.Width + 4f), label.Width);
                    Assert.Equal(Convert.ToInt32(size.Height), label.Height);
                }

                var shortWidth = label.Width;
                box.Title = "Position of the receiver";
                Assert.True(label.Width > shortWidth);
            }
        }

        [Theory]
        [InlineData(96, 1)]
        [InlineData(192, 2)]
        public void FrameSurroundsClientAreaThroughCaption(int dpi, int penWidth)
        {
            using (var box = new GroupBox { Size = new Size(120, 60), Title = "Speed" })
            using (var bitmap = new Bitmap(box.Width, box.Height))
            {
                // Only the bitmap's DPI changes while its pixel size stays the box's size, so the
                // pen width is expected to follow the resolution.
                bitmap.SetResolution(dpi, dpi);
                box.DrawToBitmap(bitmap, new Rectangle(Point.Empty, box.Size));
                var label = box.Controls[0];
                // Integer division puts the edge at Top + 7 for a caption 15 pixels high.
                var middle = label.Top + (label.Height / 2);
                // A column right of the caption, so the caption's own text never covers the top edge there.
                var x = label.Right + ((box.Width - label.Right) / 2);
                var y = box.Height / 2;

                for (var i = 0; i < penWidth; i++)
                {
                    Assert.True(Dark(bitmap, x, middle - i), "top");
                    Assert.True(Dark(bitmap, i, y), "left");
                    Assert.True(Dark(bitmap, box.Width - 1 - i, y), "right");
                    Assert.True(Dark(bitmap, x, box.Height - 1 - i), "bottom");
                }

                Assert.False(Dark(bitmap, x, middle + 1), "inside the top edge");
                Assert.False(Dark(bitmap, penWidth, y), "inside the left edge");
                Assert.False(Dark(bitmap, box.Width - 1 - penWidth, y), "inside the right edge");
                Assert.False(Dark(bitmap, x, box.Height - 1 - penWidth), "inside the bottom edge");
                // The top edge fills rows middle down to middle - penWidth + 1. Every row from 0
                // through middle - penWidth, right of the caption, must stay light.
                for (var row = 0; row <= middle - penWidth; row++)
                {
                    for (var column = label.Right; column < box.Width; column++)
                    {
                        Assert.False(Dark(bitmap, column, row), "above the top edge");
                    }
                }
            }
        }

        /// <summary>
        /// A pixel counts as frame when its HSL brightness is below one half.
        /// </summary>
        private static bool Dark(Bitmap bitmap, int x, int y)
        {
            return bitmap.GetPixel(x, y).GetBrightness() < 0.5f;
        }
    }
}
