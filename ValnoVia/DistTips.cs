/*
 * Shows a two-column picker: the left 40% of the width lists province rows from setPrivinceData,
 * and the right part lists city rows from setCityData. Both columns are drawn from y =
 * title_height in rows itemheight pixels tall. Mouse moves, clicks and arrow keys turn into a
 * column choice (leftsign) and row indexes, and each change ends in Invalidate so do_Paint redraws
 * the highlights. Choosing a province raises OnItemSelect with that row's city_id. Choosing a city
 * raises OnCitySelect with its city_name and its city_id as an int. Both tables need city_id and
 * city_name columns.
 */
namespace ValnoVia
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class DistTips : UserControl
    {
        /// <summary>
        /// City rows for the right column; null until setCityData, and each place that reads it
        /// checks for null first.
        /// </summary>
        private DataTable _c_datatable = null;
        /// <summary>
        /// Province rows for the left column; the Up and Down keys index it without a null check,
        /// so setPrivinceData must come before them.
        /// </summary>
        private DataTable _datatable = null;
        /// <summary>
        /// Top of the first list row in pixels; pointer Y becomes a row as (Y - 74) / itemheight,
        /// and rows and highlights are drawn from here down.
        /// </summary>
        private float title_height = 74f;
        /// <summary>
        /// 1 when the left column is active for keys and highlight, 0 for the right; set by the
        /// Left and Right keys and by which side of 40% of Width the pointer is on.
        /// </summary>
        private int leftsign = 1;
        /// <summary>
        /// Province that stays highlighted once chosen by a click or by Up/Down, apart from the
        /// hover row in _index; -1 until setPrivinceData gets a table.
        /// </summary>
        private int province_index = -1;
        /// <summary>
        /// Left edge of the next drawContent cell as a fraction of the content width; do_Paint
        /// resets it for each row and drawContent advances it.
        /// </summary>
        private float x_begin = 0f;
        /// <summary>
        /// Hover or keyboard row in the left column; -1, or any value past the last row, means no
        /// row.
        /// </summary>
        private int _index = -1;
        /// <summary>
        /// Row height of 24 px; setCityData and setPrivinceData size the control with the literal
        /// 0x18, so the two values must change together.
        /// </summary>
        private int itemheight = 0x18;
        /// <summary>
        /// Row under the cursor or keyboard in the right column; -1 means none.
        /// </summary>
        private int _city_index = -1;
        private IContainer components = null;

        /// <summary>
        /// Raised on Return or on a click inside the city rows, with the row's city_name and its
        /// city_id as an int; Return with no valid city row sends an empty name and 0.
        /// </summary>
        public event selectInvoke OnCitySelect;

        /// <summary>
        /// Raised with a province row's city_id and 0 when Up, Down or a click picks a province.
        /// </summary>
        public event selectInvoke OnItemSelect;

        public DistTips()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Left and Right switch columns, Up and Down move within the active column, and Return
        /// reports the current city. Left only changes leftsign and does not repaint. Right with no
        /// city row selected moves to row 0.
        /// </summary>
        private void DistTips_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Left)
            {
                this.leftsign = 1;
            }
            if (e.KeyCode == Keys.Right)
            {
                this.leftsign = 0;
                if (this._city_index == -1)
                {
                    this._city_index = 0;
                    this.Invalidate();
                    return;
                }
            }
            if (e.KeyCode == Keys.Up)
            {
                if (this.leftsign == 1)
                {
                    // Clamping comes first because a mouse move can leave _index past the end:
                    // with 5 rows and _index 9 it becomes 5, then the decrement makes it 4, the
                    // last row.
                    if (this._index > this._datatable.Rows.Count)
                    {
                        this._index = this._datatable.Rows.Count;
                    }
                    if (this._index > 0)
                    {
                        this._index--;
                    }
                    // A -1 left by a pointer above the rows becomes row 0 here.
                    if (this._index < 0)
                    {
                        this._index = 0;
                    }
                    this.province_index = this._index;
                    if (this.OnItemSelect != null)
                    {
                        // A mouse move above or below the rows leaves _index out of range; it has
                        // been brought back into range before this row lookup.
                        this.OnItemSelect(this._datatable.Rows[this._index]["city_id"].ToString(), 0);
                        // With the city cursor at -1, Return sends an empty name and 0 until a
                        // city row is selected again.
                        this._city_index = -1;
                    }
                    this.Invalidate();
                }
                else
                {
                    // Stops at row 0; an index of -1 stays -1.
                    if (this._city_index > 0)
                    {
                        this._city_index--;
                    }
                    this.Invalidate();
                }
            }
            else if (e.KeyCode == Keys.Down)
            {
                if (this.leftsign == 1)
                {
                    // Moves down one row but not past the last; a value a mouse move left too
                    // large is pulled back to the last row by the next check.
                    if (this._index < (this._datatable.Rows.Count - 1))
                    {
                        this._index++;
                    }
                    if (this._index > (this._datatable.Rows.Count - 1))
                    {
                        this._index = this._datatable.Rows.Count - 1;
                    }
                    this.province_index = this._index;
                    if (this.OnItemSelect != null)
                    {
                        this.OnItemSelect(this._datatable.Rows[this._index]["city_id"].ToString(), 0);
                        this._city_index = -1;
                    }
                    this.Invalidate();
                }
                else
                {
                    // With no city list there is nothing to move, and no repaint.
                    if (this._c_datatable == null)
                    {
                        return;
                    }
                    if (this._city_index < (this._c_datatable.Rows.Count - 1))
                    {
                        this._city_index++;
                    }
                    this.Invalidate();
                }
            }
            else if (e.KeyCode == Keys.Return)
            {
                if (this.OnCitySelect != null)
                {
                    // With no city list, or a cursor past its end, Return reports an empty name
                    // and 0, the same as when no city is selected.
                    if ((this._c_datatable == null) || (this._c_datatable.Rows.Count <= this._city_index))
                    {
                        this.OnCitySelect("", 0);
                        return;
                    }
                    if (this._city_index < 0)
                    {
                        this.OnCitySelect("", 0);
                        return;
                    }
                    this.OnCitySelect(this._c_datatable.Rows[this._city_index]["city_name"].ToString(), int.Parse(this._c_datatable.Rows[this._city_index]["city_id"].ToString()));
                }
            }
        }

        /// <summary>
        /// X picks the column (left of 40% of Width is the provinces), and Y picks the row as (Y -
        /// 74) / 24 with integer division, so Y = 122 gives row 2. Rows out of range return without
        /// an event or a repaint.
        /// </summary>
        private void do_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Location.X < (((double) this.Width) * 0.4))
            {
                this.leftsign = 1;
            }
            else
            {
                this.leftsign = 0;
            }
            if (this.leftsign == 1)
            {
                if (e.Location.Y > 0)
                {
                    this._index = (e.Location.Y - ((int) this.title_height)) / this.itemheight;
                }
                else
                {
                    this._index = -1;
                }
                // Unlike the Up and Down keys, a province click leaves _city_index as it was.
                if ((this._index >= 0) && (this._index < this._datatable.Rows.Count))
                {
                    this.province_index = this._index;
                    if (this.OnItemSelect != null)
                    {
                        this.OnItemSelect(this._datatable.Rows[this._index]["city_id"].ToString(), 0);
                    }
                }
                else
                {
                    return;
                }
            }
            else
            {
                if (e.Location.Y > 0)
                {
                    this._city_index = (e.Location.Y - ((int) this.title_height)) / this.itemheight;
                }
                else
                {
                    this._city_index = -1;
                }
                // A click below the last city row selects nothing.
                if ((this._c_datatable != null) && (this._city_index < this._c_datatable.Rows.Count))
                {
                    if (this.OnCitySelect != null)
                    {
                        if (this._c_datatable == null)
                        {
                            return;
                        }
                        if (this._c_datatable.Rows.Count <= this._city_index)
                        {
                            return;
                        }
                        // A city click is ignored while the left cursor is -1, its starting value
                        // and its value after the pointer was at or above the top edge in the left
                        // column.
                        if ((this._index == -1) || (this._city_index < 0))
                        {
                            return;
                        }
                        // city_id must hold integer text, or int.Parse throws.
                        this.OnCitySelect(this._c_datatable.Rows[this._city_index]["city_name"].ToString(), int.Parse(this._c_datatable.Rows[this._city_index]["city_id"].ToString()));
                    }
                }
                else
                {
                    return;
                }
            }
            this.Invalidate();
        }

        /// <summary>
        /// Records the hover row for the column under the pointer without range checks; the key and
        /// click handlers clamp or check it before any row lookup.
        /// </summary>
        private void do_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Location.X < (((double) this.Width) * 0.4))
            {
                this.leftsign = 1;
            }
            else
            {
                this.leftsign = 0;
            }
            if (this.leftsign == 1)
            {
                if (e.Location.Y > 0)
                {
                    this._index = (e.Location.Y - ((int) this.title_height)) / this.itemheight;
                }
                else
                {
                    this._index = -1;
                }
            }
            else if (e.Location.Y > 0)
            {
                this._city_index = (e.Location.Y - ((int) this.title_height)) / this.itemheight;
            }
            else
            {
                this._city_index = -1;
            }
            this.Invalidate();
        }

        /// <summary>
        /// Paints in layers, later ones over earlier: the heading, the band behind the column
        /// titles at y = 50, the hover band, the chosen-province band, the divider, the titles, and
        /// then each row's text.
        /// </summary>
        private void do_Paint(object sender, PaintEventArgs e)
        {
            this.drawTxt(e, 0f, 1f, "选择产地");
            Color c = Color.FromArgb(0xed, 0xf3, 0xff);
            Brush brush = new SolidBrush(c);
            e.Graphics.FillRectangle(brush, new RectangleF(new PointF(0f, 50f), new SizeF((float) this.Width, (float) this.itemheight)));
            Color highlightColor = Color.FromArgb(0xf3, 0xf9, 0xff);
            Brush highlightBrush = new SolidBrush(highlightColor);
            if (this.leftsign == 1)
            {
                // Hover band in the left column, 40% of Width wide, at title_height + _index * 24.
                e.Graphics.FillRectangle(highlightBrush, new RectangleF(new PointF(0f, this.title_height + (this._index * this.itemheight)), new SizeF((float) ((int) (((double) this.Width) * 0.4)), (float) this.itemheight)));
            }
            else
            {
                // In the right column the band starts at 40% of Width.
                e.Graphics.FillRectangle(highlightBrush, new RectangleF(new PointF((float) ((int) (((double) this.Width) * 0.4)), this.title_height + (this._city_index * this.itemheight)), new SizeF((float) this.Width, (float) this.itemheight)));
            }
            // Drawn after the hover band with the same brush, so the chosen province stays marked
            // while the pointer is elsewhere.
            if (this.province_index > -1)
            {
                e.Graphics.FillRectangle(highlightBrush, new RectangleF(new PointF(0f, this.title_height + (this.province_index * this.itemheight)), new SizeF((float) ((int) (((double) this.Width) * 0.4)), (float) this.itemheight)));
            }
            Color dividerColor = Color.FromArgb(200, 200, 200);
            Pen pen = new Pen(dividerColor, 1f);
            e.Graphics.DrawLine(pen, (float) (this.Width * 0.4), 84f, (float) (this.Width * 0.4), (float) this.Height);
            this.drawTitle(e, 0f, 0.4f, "省份");
            this.drawTitle(e, 0.4f, 0.6f, "城市");
            if (this._datatable != null)
            {
                int rowIndex = 0;
                // Each province row resets x_begin to 0, so drawContent centres it within the
                // first 40% of the content width.
                foreach (DataRow provinceRow in this._datatable.Rows)
                {
                    this.x_begin = 0f;
                    this.drawContent(e, rowIndex, 0.4f, provinceRow["city_name"].ToString());
                    rowIndex++;
                }
                // With no city list, only the provinces are drawn.
                if (this._c_datatable == null)
                {
                    return;
                }
                rowIndex = 0;
                foreach (DataRow cityRow in this._c_datatable.Rows)
                {
                    // With Width 247, contentWidth is 237, so a city cell starts 0.4 * 237 = 94.8
                    // px in and spans 0.6 * 237 = 142 px.
                    this.x_begin = 0.4f;
                    this.drawContent(e, rowIndex, 0.6f, cityRow["city_name"].ToString());
                    rowIndex++;
                }
            }
        }

        /// <summary>
        /// Centres txt in a cell widthp times (Width - 10) wide, starting x_begin of that width
        /// from the left and vertically within row _index below title_height, then advances x_begin
        /// and draws a full-width rule under the row. Example: Width 247, widthp 0.4 and text 30 px
        /// wide give a 94 px cell and freeWidth 64, so x = 32. The _index parameter hides the field
        /// and is the row being drawn.
        /// </summary>
        private void drawContent(PaintEventArgs e, int _index, float widthp, string txt)
        {
            Color c = Color.FromArgb(200, 200, 200);
            Color color = Color.FromArgb(0x39, 0x43, 0x53);
            Font font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 0xe0);
            float width = e.Graphics.MeasureString(txt, font).Width;
            float height = e.Graphics.MeasureString(txt, font).Height;
            int contentWidth = this.Width - 10;
            int columnWidth = (int) (contentWidth * widthp);
            int freeWidth = columnWidth - ((int) width);
            e.Graphics.DrawString(txt, font, new SolidBrush(color), new PointF(((float) (freeWidth / 2)) + (this.x_begin * contentWidth), (this.itemheight * _index) + this.title_height + ((this.itemheight - height) / 2f)));
            this.x_begin += widthp;
            Pen pen = new Pen(c, 1f);
            e.Graphics.DrawLine(pen, 1f, this.title_height + (this.itemheight * (_index + 1)), (float) (this.Width - 1), this.title_height + (this.itemheight * (_index + 1)));
        }

        /// <summary>
        /// Centres a column title in its cell on the 24 px band that starts at y = 50; _start is
        /// the cell's left edge as a fraction of Width - 10.
        /// </summary>
        private void drawTitle(PaintEventArgs e, float _start, float widthp, string txt)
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
            e.Graphics.DrawString(txt, font, new SolidBrush(color), new PointF(((float) (freeWidth / 2)) + (_start * contentWidth), 50f + ((24f - height) / 2f)));
        }

        /// <summary>
        /// Centres txt across the full Width at y = 20.
        /// </summary>
        private void drawTxt(PaintEventArgs e, float _start, float widthp, string txt)
        {
            Color c = Color.FromArgb(0, 0, 0);
            Color color = Color.FromArgb(0x39, 0x43, 0x53);
            Pen pen = new Pen(c, 1.5f);
            Font font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 0xe0);
            float width = e.Graphics.MeasureString(txt, font).Width;
            float height = e.Graphics.MeasureString(txt, font).Height;
            int controlWidth = this.Width;
            int freeWidth = (int) (controlWidth - width);
            e.Graphics.DrawString(txt, font, new SolidBrush(color), new PointF((float) (freeWidth / 2), 20f));
        }

        /// <summary>
        /// Disposes the designer container only when called with disposing true, then the base
        /// control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the paint, key and mouse handlers; DoubleBuffered paints each frame off-screen,
        /// which matters because every mouse move calls Invalidate.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.DoubleBuffered = true;
            this.Name = "DistTips";
            base.Size = new Size(0xf7, 150);
            this.Paint += new PaintEventHandler(this.do_Paint);
            this.KeyDown += new KeyEventHandler(this.DistTips_KeyDown);
            this.MouseClick += new MouseEventHandler(this.do_MouseClick);
            this.MouseMove += new MouseEventHandler(this.do_MouseMove);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Stores the city table and moves the city cursor to its first row. For example, 8
        /// provinces and 12 cities give 12 * 24 + 70 = 358 px. A null table clears the right column
        /// without resizing.
        /// </summary>
        public void setCityData(DataTable _data)
        {
            this._c_datatable = _data;
            if (_data != null)
            {
                this._city_index = 0;
                // The list grows to the longer of the two columns, as setPrivinceData sizes it for the provinces.
                this.Height = (Math.Max((this._datatable == null) ? 0 : this._datatable.Rows.Count, _data.Rows.Count) * 0x18) + 70;
            }
            this.Invalidate();
        }

        /// <summary>
        /// Stores the province table, sizes the control to Rows.Count * 24 + 70 (70 for null) and
        /// marks row 0 as the chosen province; a null table leaves province_index as it was.
        /// </summary>
        public void setPrivinceData(DataTable _data)
        {
            this._datatable = _data;
            this.Height = (((_data == null) ? 0 : _data.Rows.Count) * 0x18) + 70;
            if (_data != null)
            {
                this.province_index = 0;
            }
            this.Invalidate();
        }

        /// <summary>
        /// Shared by both events: id carries a city_id or a city_name, and cityid is 0 except when
        /// OnCitySelect reports a selected city.
        /// </summary>
        public delegate void selectInvoke(string id, int cityid = 0);
    }
}
