/*
 * Shows fee rows from a DataTable as 34 px rows from y = 0, with one text cell per column laid out
 * by fractions of the width. Mouse moves store the row under the pointer in _index for the hover
 * band. A click on a row raises OnItemSelect with that row's id, fee_code, fee_name and parsed
 * status. setData supplies the table and resizes the control; the column fractions match
 * FeeTitle's, so the two line up when they share a width.
 */
namespace ValnoVia
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class FeeList : UserControl
    {
        private DataTable _datatable = null;
        /// <summary>
        /// Hover row; it starts at 0, so the first row is highlighted before the pointer enters.
        /// </summary>
        private int _index = 0;
        private int itemheight = 0x22;
        private IContainer components = null;
        /// <summary>
        /// Cell left edge as a fraction of the content width, shared by do_Paint and drawTxt.
        /// </summary>
        private float x_begin = 0f;

        public event selectInvoke OnItemSelect;

        public FeeList()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The row is Y / 34 with integer division, so Y = 70 gives row 2.
        /// </summary>
        private void do_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Location.Y > 0)
            {
                this._index = e.Location.Y / this.itemheight;
            }
            else
            {
                this._index = -1;
            }
            // A click outside the rows, before setData, or with no OnItemSelect handler selects
            // nothing.
            if (this._index >= 0 && this._datatable != null && this._index < this._datatable.Rows.Count)
            {
                // The arguments go out in the order id, fee_code, fee_name, status, filling
                // the delegate's id, code, name and status parameters. status must parse as an
                // int.
                if (this.OnItemSelect != null)
                    this.OnItemSelect(this._datatable.Rows[this._index]["id"].ToString(), this._datatable.Rows[this._index]["fee_code"].ToString(), this._datatable.Rows[this._index]["fee_name"].ToString(), int.Parse(this._datatable.Rows[this._index]["status"].ToString()));
                this.Invalidate();
            }
        }

        private void do_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Location.Y > 0)
            {
                this._index = e.Location.Y / this.itemheight;
            }
            else
            {
                this._index = -1;
            }
            this.Invalidate();
        }

        private void do_Paint(object sender, PaintEventArgs e)
        {
            this.BackColor = Color.White;
            Color color = Color.FromArgb(0xf3, 0xf9, 0xff);
            Brush brush = new SolidBrush(color);
            // The hover band is drawn first so that row text and rules paint over it.
            e.Graphics.FillRectangle(brush, new RectangleF(new PointF(0f, (float) (this._index * this.itemheight)), new SizeF((float) this.Width, (float) this.itemheight)));
            if (this._datatable != null)
            {
                int rowIndex = 0;
                foreach (DataRow row in this._datatable.Rows)
                {
                    this.x_begin = 0f;
                    // The fractions 0.15 + 3 * 0.25 + 0.1 add up to 1 and fill the content width.
                    this.drawTxt(e, rowIndex, 0.15f, (rowIndex + 1).ToString());
                    this.drawTxt(e, rowIndex, 0.25f, row["fee_code"].ToString());
                    this.drawTxt(e, rowIndex, 0.25f, row["fee_name"].ToString());
                    this.drawTxt(e, rowIndex, 0.25f, row["fee_type_str"].ToString());
                    // Only the exact string "0" shows the first label; any other status, empty
                    // included, shows the second.
                    if (row["status"].ToString() == "0")
                    {
                        this.drawTxt(e, rowIndex, 0.1f, "禁用");
                    }
                    else
                    {
                        this.drawTxt(e, rowIndex, 0.1f, "启用");
                    }
                    rowIndex++;
                }
            }
        }

        private void do_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        /// <summary>
        /// Centres txt in its cell, advances x_begin and draws the rule below the row; the rule is
        /// drawn again for each column of the same row.
        /// </summary>
        private void drawTxt(PaintEventArgs e, int _index, float widthp, string txt)
        {
            Color c = Color.FromArgb(0xed, 0xef, 0xf2);
            Color color = Color.FromArgb(0x39, 0x43, 0x53);
            Pen pen = new Pen(c, 0.3f);
            Font font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 0xe0);
            float width = e.Graphics.MeasureString(txt, font).Width;
            float height = e.Graphics.MeasureString(txt, font).Height;
            int contentWidth = this.Width - 10;
            int columnWidth = (int) (contentWidth * widthp);
            int freeWidth = columnWidth - ((int) width);
            e.Graphics.DrawString(txt, font, new SolidBrush(color), new PointF(((float) (freeWidth / 2)) + (this.x_begin * contentWidth), (this.itemheight * _index) + ((this.itemheight - height) / 2f)));
            this.x_begin += widthp;
            e.Graphics.DrawLine(pen, 0, (_index + 1) * this.itemheight, this.Width, (_index + 1) * this.itemheight);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "FeeList";
            base.Size = new Size(0x31d, 0x108);
            this.Paint += new PaintEventHandler(this.do_Paint);
            this.MouseClick += new MouseEventHandler(this.do_MouseClick);
            this.MouseMove += new MouseEventHandler(this.do_MouseMove);
            this.Resize += new EventHandler(this.do_Resize);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// A null table is ignored and the previous data stays; otherwise the height becomes
        /// Rows.Count * 34 + 26.
        /// </summary>
        public void setData(DataTable _data)
        {
            if (_data != null)
            {
                this._datatable = _data;
                this.Height = (_data.Rows.Count * 0x22) + 0x1a;
                this.Invalidate();
            }
        }

        public delegate void selectInvoke(string id, string code, string name, int status);
    }
}
