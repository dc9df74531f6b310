/*
 * Shows goods rows from a DataTable as 34 px rows of nine cells: a 1-based row number, name,
 * sale_type, unit, spec, pack_fee, guo_fee, cut_off and a status label. Mouse moves set the hover
 * row in _index and repaint. A click on a row raises OnItemSelect with the row's id and the
 * DataRow itself. setData swaps the table and sizes the control to its rows.
 */
namespace ValnoVia
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class GoodsList : UserControl
    {
        private DataTable _datatable = null;
        /// <summary>
        /// Hover row; it starts at 0, so the first row is highlighted before the pointer enters.
        /// </summary>
        private int _index = 0;
        private int itemheight = 0x22;
        private IContainer components = null;
        /// <summary>
        /// Cell left edge as a fraction of the content width, reset per row by the paint handler
        /// and advanced by drawTxt.
        /// </summary>
        private float x_begin = 0f;

        public event selectInvoke OnItemSelect;

        public GoodsList()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Centres txt in a cell widthp times (Width - 10) wide starting at x_begin, then advances
        /// x_begin and draws the rule below the row.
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

        /// <summary>
        /// The row is Y / 34 with integer division. With no OnItemSelect handler a click only
        /// repaints; with one, a click outside the rows returns before repainting.
        /// </summary>
        private void GoodsList_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Location.Y > 0)
            {
                this._index = e.Location.Y / this.itemheight;
            }
            else
            {
                this._index = -1;
            }
            if (this.OnItemSelect != null)
            {
                // Clicks outside the rows are ignored, as are clicks while no table has been
                // set.
                if (this._datatable == null || this._index < 0 || this._index >= this._datatable.Rows.Count)
                {
                    return;
                }
                // The whole DataRow is passed, so the handler can read any other column from it.
                this.OnItemSelect(this._datatable.Rows[this._index]["id"].ToString(), this._datatable.Rows[this._index]);
            }
            this.Invalidate();
        }

        private void GoodsList_MouseMove(object sender, MouseEventArgs e)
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

        private void GoodsList_Paint(object sender, PaintEventArgs e)
        {
            this.BackColor = Color.White;
            Color color = Color.FromArgb(0xf3, 0xf9, 0xff);
            Brush brush = new SolidBrush(color);
            e.Graphics.FillRectangle(brush, new RectangleF(new PointF(0f, (float) (this._index * this.itemheight)), new SizeF((float) this.Width, (float) this.itemheight)));
            if (this._datatable != null)
            {
                int rowIndex = 0;
                foreach (DataRow row in this._datatable.Rows)
                {
                    this.x_begin = 0f;
                    // The fractions total 0.97 of the content width, leaving a strip after the
                    // status cell.
                    this.drawTxt(e, rowIndex, 0.07f, (rowIndex + 1).ToString());
                    this.drawTxt(e, rowIndex, 0.21f, row["name"].ToString());
                    this.drawTxt(e, rowIndex, 0.11f, row["sale_type"].ToString());
                    this.drawTxt(e, rowIndex, 0.1f, row["unit"].ToString());
                    this.drawTxt(e, rowIndex, 0.11f, row["spec"].ToString());
                    this.drawTxt(e, rowIndex, 0.09f, row["pack_fee"].ToString());
                    this.drawTxt(e, rowIndex, 0.09f, row["guo_fee"].ToString());
                    this.drawTxt(e, rowIndex, 0.09f, row["cut_off"].ToString());
                    // status must hold integer text, or int.Parse throws while painting; 0 shows
                    // the first label and any other number the second.
                    int status = int.Parse(row["status"].ToString());
                    if (status == 0)
                    {
                        this.drawTxt(e, rowIndex, 0.1f, "停用");
                    }
                    else
                    {
                        this.drawTxt(e, rowIndex, 0.1f, "启用");
                    }
                    rowIndex++;
                }
            }
            else
            {
                this.x_begin = 0f;
            }
        }

        private void GoodsList_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "GoodsList";
            base.Size = new Size(0x242, 150);
            this.Paint += new PaintEventHandler(this.GoodsList_Paint);
            this.MouseClick += new MouseEventHandler(this.GoodsList_MouseClick);
            this.MouseMove += new MouseEventHandler(this.GoodsList_MouseMove);
            this.Resize += new EventHandler(this.GoodsList_Resize);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Height becomes Rows.Count * 34 + 5, or 0 for a null table, which collapses the control.
        /// </summary>
        public void setData(DataTable _data)
        {
            this._datatable = _data;
            if (_data == null)
            {
                this.Height = 0;
                this.Invalidate();
            }
            else
            {
                this.Height = (_data.Rows.Count * 0x22) + 5;
                this.Invalidate();
            }
        }

        /// <summary>
        /// id is the row's id column as text, and dr is the whole row.
        /// </summary>
        public delegate void selectInvoke(string id, DataRow dr);
    }
}
