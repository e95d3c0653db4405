/*
 * Draws a frame with a title label set into its top edge, as a user control. The Title property
 * reads and writes the label's text. Each text change measures the new string and resizes the
 * label, halving the measurement when the screen is not at 96 DPI. The Paint handler then draws
 * four lines at the height of the label's vertical center, with a 2-pixel pen on non-96 DPI
 * screens. Child controls draw over their parent, so the label covers part of the top line.
 */
using System;
using System.Windows.Forms;

namespace GPSTracka
{
    public class GroupBox : System.Windows.Forms.UserControl
    {
        public GroupBox()
            : base()
        {
            this.InitializeComponent();
        }

        //GroupBox overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not from the
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.Label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            //Label1
            //
            this.Label1.Location = new System.Drawing.Point(13, 0);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(45, 15);
            this.Label1.Text = "Label1";
            this.Label1.TextChanged += new System.EventHandler(this.Label1_TextChanged);
            //
            //GroupBox
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.Label1);
            Name = "GroupBox";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.GroupBox_Paint);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label Label1;
        public string Title
        {
            get
            {
                return this.Label1.Text;
            }

            // Setting Title raises Label1.TextChanged, which resizes the label to fit.
            set
            {
                this.Label1.Text = value;
            }
        }

        private void Label1_TextChanged(object sender, System.EventArgs e)
        {
            using (var g = this.CreateGraphics())
            {
                var size = g.MeasureString(Label1.Text, Label1.Font);
                // At 96 DPI the measured size is used, plus 4 pixels of width. Otherwise both
                // sides are halved first, so a width of 80 becomes 40 + 4 = 44.
                if (g.DpiX == 96f)
                {
                    this.Label1.Width = Convert.ToInt32(size.Width + 4f);
                    this.Label1.Height = Convert.ToInt32(size.Height);
                }
                else
                {
                    this.Label1.Width = Convert.ToInt32((size.Width / 2f) + 4f);
                    this.Label1.Height = Convert.ToInt32((size.Height / 2f) + 1f);
                }
            }
        }

        private void GroupBox_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            var g = e.Graphics;
            var left = 0;
            int right, middle, bottom;

            right = this.ClientRectangle.Width;
            // For a label at Y 0 with height 15, integer division gives 7, so the top line runs
            // through the title's center.
            middle = this.Label1.Location.Y + (this.Label1.Size.Height / 2);
            bottom = this.ClientRectangle.Height;
            if (g.DpiX == 96f)
            {
                using (var pen = new System.Drawing.Pen(System.Drawing.Color.Black, 1f))
                {
                    // top
                    g.DrawLine(pen, left, middle, right, middle);
                    // left
                    g.DrawLine(pen, left, middle, left, bottom);
                    // bottom
                    g.DrawLine(pen, left, bottom - 1, right, bottom - 1);
                    // right
                    g.DrawLine(pen, right - 1, middle, right - 1, bottom);
                }
            }
            else
            {
                using (var pen = new System.Drawing.Pen(System.Drawing.Color.Black, 2f))
                {
                    // top
                    g.DrawLine(pen, left, middle, right, middle);
                    // left
                    g.DrawLine(pen, left + 1, middle, left + 1, bottom);
                    // bottom
                    g.DrawLine(pen, left, bottom - 1, right, bottom - 1);
                    // right
                    g.DrawLine(pen, right - 1, middle, right - 1, bottom);
                }
            }
        }
    }
}
