/*
 * Opens a window with two captioned GroupBox controls stacked one above the other, so the caption
 * and frame can be looked at. Application.Run blocks until that form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GPSTracka.Example
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            var form = new Form { Text = "GroupBox example", ClientSize = new Size(260, 190) };
            form.Controls.Add(new GroupBox { Location = new Point(10, 10), Size = new Size(240, 80), Title = "Position" });
            form.Controls.Add(new GroupBox { Location = new Point(10, 100), Size = new Size(240, 80), Title = "Speed" });
            Application.Run(form);
        }
    }
}
