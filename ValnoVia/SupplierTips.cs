/*
 * Shows a supplier picker: a caption, a two-column header band, and one 34-pixel row per DataTable
 * row with its supplier_code and supplier_name. setData stores the table, resizes the control to
 * fit every row and highlights row 0, and every paint draws all rows. The shared _index field
 * holds the highlighted row: mouse movement, arrow keys, doUp and doDown move it. A click, the
 * Return key or doSelect raise OnItemSelect with the row's id, supplier_name and supplier_code.
 * State changes only call Invalidate and leave drawing to the Paint handler.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ValnoVia
{
    public partial class SupplierTips : UserControl
    {
        /// <summary>
        /// Arguments are id, supplier_name and supplier_code, in that order, all as strings.
        /// </summary>
        public delegate void selectInvoke(string id,string name,string sn);
        public event selectInvoke OnItemSelect;

        DataTable _datatable=null;
        /// <summary>
        /// Y coordinate of row 0's top; the caption is drawn at y 20 and the header band fills 50
        /// to 84.
        /// </summary>
        float title_height = 84;
        /// <summary>
        /// Column start as a fraction of the width, advanced by drawContent and reset to 0 for each
        /// row.
        /// </summary>
        float x_begin = 0;
        /// <summary>
        /// Highlighted row index; -1 means none.
        /// </summary>
        int  _index=-1;

        int itemheight = 34;
        public SupplierTips()
        {
           
            InitializeComponent();
          
        }

       

        /// <summary>
        /// Moves the highlight up but not above row 0, and does nothing before setData has given a
        /// table.
        /// </summary>
        public void doUp()
        {
            if (_datatable == null)
            {
                return;
            }
            if (_index > 0)
            {
                _index--;
                this.Invalidate();
            }
        }

        public void doDown()
        {
            if (_datatable == null)
            {
                return;
            }
            // Lets _index reach Rows.Count, where doSelect and the Return key then select nothing.
            if (_index < _datatable.Rows.Count)
            {
                _index++;
                this.Invalidate();
            }
        }

        public void doSelect()
        {
             if (_datatable == null)
            {
                return;
            }
            if (OnItemSelect != null)
            {
                // Both bounds are checked, so a negative _index selects nothing.
                if (_index >= 0 && _index <= _datatable.Rows.Count-1)
                {

                    OnItemSelect(_datatable.Rows[_index]["id"].ToString(), _datatable.Rows[_index]["supplier_name"].ToString(), _datatable.Rows[_index]["supplier_code"].ToString());
                }
            }
        }

        /// <summary>
        /// Height fits every row plus 80 pixels, so 5 rows give 250; a null table shrinks the
        /// control to 100 and leaves _index unchanged.
        /// </summary>
        public void setData(DataTable _data)
        {
            _datatable = _data;
            if (_data != null)
            {
                _index = 0;
                this.Height = _data.Rows.Count*34 + 80;
            }
            else
            {
                this.Height = 100;
            }
            this.Invalidate();
        }

        /// <summary>
        /// Paints the caption, header band, highlight, divider and header labels first and the rows
        /// last, so later layers cover earlier ones where they overlap.
        /// </summary>
        private void SupplierTips_Paint(object sender, PaintEventArgs e)
        {
            drawTxt(e, 0, 1, "供应商列表");

            
            Color c;
            Brush Tb;

            c = Color.FromArgb(237, 243, 255);
            Tb = new SolidBrush(c);
            e.Graphics.FillRectangle(Tb, new RectangleF(new PointF(0, 50), new SizeF(this.Width, 34)));

            c = Color.FromArgb(243, 249, 255);
            Tb = new SolidBrush(c);
            // The highlight band starts at 84 + 34 × _index, so row 2 fills 152 to 186, and an
            // _index of -1 covers the header band.
            e.Graphics.FillRectangle(Tb, new RectangleF(new PointF(0, title_height + _index*34), new SizeF(this.Width, 34)));

            c = Color.FromArgb(200,200,200);
            Pen p = new Pen(c,1);
            e.Graphics.DrawLine(p,(float)(this.Width*0.4),84,(float)(this.Width*0.4),this.Height );
          
            drawTitle(e, 0, 0.4f, "供应商编号");
            drawTitle(e, 0.4f, 0.6f, "名称");

            if (_datatable == null)
            {
                return;
            }
            DataTable _data=_datatable;

         
            // The counter gives each DataRow its position for drawContent, and the foreach draws
            // every row with no visible-range limit.
            int index = 0;
            foreach (DataRow dr in _data.Rows)
            {
                // Resets the column start so each row's first column begins at the left edge.
                x_begin = 0;
                drawContent(e, index, 0.4f, dr["supplier_code"].ToString());
                drawContent(e, index, 0.6f, dr["supplier_name"].ToString());
                index++;
            }
        }

        /// <summary>
        /// Centres txt in a column widthp × (Width - 10) wide at the running x_begin, then adds
        /// widthp so the next call lands in the next column. With Width 295 and a code 60 pixels
        /// wide, the text starts at x (114 - 60) / 2 = 27. Here _index is the row passed in, not
        /// the field.
        /// </summary>
        private void drawContent(PaintEventArgs e, int _index, float widthp,  string txt)
        {
            Color c = Color.FromArgb(200, 200, 200);
            Color cr = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(c, 1);

            Font nf = new Font("微软雅黑", 9, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));

            float twidth = e.Graphics.MeasureString(txt, nf).Width;
            float theigt = e.Graphics.MeasureString(txt, nf).Height;

            int fullWidth = this.Width - 10;

            int width = (int)(fullWidth * widthp);


            int txtlen = width - (int)twidth;

            e.Graphics.DrawString(txt, nf, new SolidBrush(cr), new PointF(txtlen / 2 + x_begin * fullWidth, _index * 34 + title_height + (34 - theigt) / 2));

            x_begin += widthp;
            
            // Row separator at 84 + 34 × (row + 1), the bottom of the row, drawn once per column.
            e.Graphics.DrawLine(p, 1, title_height + 34 * (_index + 1), this.Width-1,  title_height + 34 * (_index + 1));
        }

        /// <summary>
        /// Centres the caption across the full Width at y 20.
        /// </summary>
        private void drawTxt(PaintEventArgs e, float _start, float widthp,string txt)
        {
            Color c = Color.FromArgb(0, 0, 0);
            Color cr = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(c,1.5f);
            Font nf = new Font("宋体", 10.5f, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));

            float twidth = e.Graphics.MeasureString(txt, nf).Width;
            float theigt = e.Graphics.MeasureString(txt, nf).Height;

            int fullWidth = this.Width;


            int txtlen = (int)(fullWidth - twidth);

            e.Graphics.DrawString(txt, nf, new SolidBrush(cr), new PointF(txtlen / 2, 20));


        }

        /// <summary>
        /// Header labels use drawContent's centring, take their column start from _start and sit in
        /// the 50 to 84 band.
        /// </summary>
        private void drawTitle(PaintEventArgs e, float _start, float widthp, string txt)
        {
            Color c = Color.FromArgb(237, 239,242);
            Color cr = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(c, 0.3f);

            Font nf = new Font("微软雅黑", 9, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));

            float twidth = e.Graphics.MeasureString(txt, nf).Width;
            float theigt = e.Graphics.MeasureString(txt, nf).Height;

            int fullWidth = this.Width-10;

            int width = (int)(fullWidth * widthp);

            int txtlen = width - (int)twidth;

            e.Graphics.DrawString(txt, nf, new SolidBrush(cr), new PointF(txtlen / 2 + _start * fullWidth, 50 + (34 - theigt) / 2));
        }

        private void do_MouseMove(object sender, MouseEventArgs e)
        {
            

            // The row is (Y - 84) / 34 truncated toward zero, so Y 150 gives 1 and Y 60 gives 0.
            if (e.Location.Y <= 0)
            {
                _index = -1;
            }
            else
            {
                _index = (e.Location.Y - (int)title_height) / itemheight;
            }
            this.Invalidate();
        }

        private void do_MouseClick(object sender, MouseEventArgs e)
        {
            // Any click above row 0 clears the highlight and selects nothing.
            if (e.Location.Y < title_height)
            {
                _index = -1;
            }
            else
            {
                _index = (e.Location.Y - (int)title_height) / itemheight;
            }

            if (_datatable == null)
            {
                return;
            }

            // Clicks past the last row move the highlight there but raise no event.
            if (_index < 0 || _index >= _datatable.Rows.Count)
            {
                return;
            }
           

            if (OnItemSelect != null)
            {
                OnItemSelect(_datatable.Rows[_index]["id"].ToString(), _datatable.Rows[_index]["supplier_name"].ToString(),_datatable.Rows[_index]["supplier_code"].ToString());
            }
            this.Invalidate();
        }

        private void SupplierTips_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                // Up stops at row 0.
                if (_index > 0)
                {
                    _index--;
                }
                this.Invalidate();
            }
            if (e.KeyCode == Keys.Down)
            {
                // Stops at the last row; does nothing until setData has given a table.
                if (_datatable != null && _index < _datatable.Rows.Count - 1)
                {
                    _index++;
                }
                this.Invalidate();
            }
            if (e.KeyCode == Keys.Return)
            {
                if (OnItemSelect != null)
                {
                    if (_datatable != null && _index >= 0 && _index <= _datatable.Rows.Count - 1)
                    {

                        OnItemSelect(_datatable.Rows[_index]["id"].ToString(), _datatable.Rows[_index]["supplier_name"].ToString(), _datatable.Rows[_index]["supplier_code"].ToString());
                    }
                    
                }
            }
        }
    }
}
