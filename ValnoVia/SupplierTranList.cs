/*
 * Draws supplier transfer records as header-less 34-pixel rows of ten columns. The column width
 * fractions add up to 1 and match the header labels drawn by SupplierTranTitle. setData stores the
 * table and sets the height to fit exactly its rows. The Paint handler maps numeric codes to
 * labels and draws records with transferStatus 100 in red, with dashes in the last six columns.
 * The mouse handlers turn Y into a row index for the highlight, and a click on a row with a
 * non-empty transferSn raises OnItemSelect with type 1 for the last column and 0 elsewhere.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ValnoVia
{
    public partial class SupplierTranList : UserControl
    {
        /// <summary>
        /// Receivers get the row's transferSn and which part was clicked: 1 for the last column, 0
        /// for any other.
        /// </summary>
        public delegate void selectInvoke(string sn,int type);
        public event selectInvoke OnItemSelect;

        DataTable _datatable = null;

        /// <summary>
        /// Start of the next column as a fraction of the width; each row resets it to 0, and every
        /// drawTxt or drawTxt_red call adds its widthp.
        /// </summary>
        float x_begin = 0;
        /// <summary>
        /// Highlighted row, starting at 0; -1 means none.
        /// </summary>
        int _index = 0;
 
        int itemheight = 34;
        public SupplierTranList()
        {
           
            InitializeComponent();
          
        }


        /// <summary>
        /// Height is exactly rows × 34, so 3 rows give 102, and a null table shrinks the control to
        /// 10.
        /// </summary>
        public void setData(DataTable _data)
        {
            _datatable = _data;
            if (_data == null)
            {
                this.Height = 10;
                this.Invalidate();
                return;
            }
            this.Height = (_data.Rows.Count) * 34;
            this.Invalidate();
        }

        /// <summary>
        /// Centres txt in a column widthp × (Width - 10) wide at the running x_begin in the given
        /// row, then draws a full-width separator under the row. With Width 726, fullWidth is 716,
        /// so a 0.12 column is 85 wide.
        /// </summary>
        private void drawTxt(PaintEventArgs e, int _index, float widthp, string txt)
        {
            Color c = Color.FromArgb(237, 239, 242);
            Color cr = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(c, 0.3f);

            Font nf = new Font("微软雅黑", 9, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));

            float twidth = e.Graphics.MeasureString(txt, nf).Width;
            float theigt = e.Graphics.MeasureString(txt, nf).Height;

            int fullWidth = this.Width - 10;

            int width = (int)(fullWidth * widthp);


            int txtlen = width - (int)twidth;

            e.Graphics.DrawString(txt, nf, new SolidBrush(cr), new PointF(txtlen / 2+x_begin*fullWidth, _index*34 + (34 - theigt) / 2));

            x_begin += widthp;

            e.Graphics.DrawLine(p, 0, (_index + 1) * 34, Width, (_index + 1) * 34);
        }

        /// <summary>
        /// Uses the same layout as drawTxt with red text, so the two can be mixed in one row as
        /// long as each call passes its column's widthp in order.
        /// </summary>
        private void drawTxt_red(PaintEventArgs e, int _index, float widthp, string txt)
        {
            Color c = Color.FromArgb(237, 239, 242);
            Color cr = Color.Red;
            Pen p = new Pen(c, 0.3f);

            Font nf = new Font("微软雅黑", 9, System.Drawing.FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));

            float twidth = e.Graphics.MeasureString(txt, nf).Width;
            float theigt = e.Graphics.MeasureString(txt, nf).Height;

            int fullWidth = this.Width - 10;

            int width = (int)(fullWidth * widthp);

            int txtlen = width - (int)twidth;
            e.Graphics.DrawString(txt, nf, new SolidBrush(cr), new PointF(txtlen / 2 + x_begin * fullWidth, _index * 34 + (34 - theigt) / 2));

            x_begin += widthp;
            e.Graphics.DrawLine(p, 0, (_index + 1) * 34, Width, (_index + 1) * 34);
        }

        /// <summary>
        /// The highlight band is filled before the data check, so it shows even without a table.
        /// </summary>
        private void do_Paint(object sender, PaintEventArgs e)
        {
            this.BackColor = Color.White;
            Color c;
            Brush Tb;


            c = Color.FromArgb(243, 249, 255);
            Tb = new SolidBrush(c);
            e.Graphics.FillRectangle(Tb, new RectangleF(new PointF(0, _index*34), new SizeF(this.Width, 34)));

            if (_datatable == null)
            {
                x_begin = 0;
                return;
            }
            DataTable _data = _datatable;
            int index = 0;
            // The widths 0.12, 0.12, 0.1, 0.12, 0.1, 0.1, 0.1, 0.08, 0.08 and 0.08 add up to 1 and
            // must follow the same sequence as SupplierTranTitle for the headers to line up.
            foreach (DataRow dr in _data.Rows)
            {
                x_begin = 0;
                // int.Parse throws FormatException if a code column is not an integer, including a
                // DBNull value, whose ToString is empty.
                int _status = int.Parse(dr["transferStatus"].ToString());
                if (_status == 100)//已取消
                {
                    drawTxt_red(e, index, 0.12f, dr["suppliername"].ToString());
                    drawTxt_red(e, index, 0.12f, intToPayperiod(int.Parse(dr["paymentType"].ToString()), int.Parse(dr["paymentTime"].ToString())));
                    drawTxt_red(e, index, 0.1f, dr["supplierMoney"].ToString());
                    drawTxt_red(e, index, 0.12f, dr["transferDate"].ToString());
                    // The dashes still pass each column's width, so the cancelled row lines up
                    // with the others.
                    drawTxt_red(e, index, 0.1f, "-");
                    drawTxt_red(e, index, 0.1f, "-");
                    drawTxt_red(e, index, 0.1f, "-");
                    drawTxt_red(e, index, 0.08f, "-");
                    drawTxt_red(e, index, 0.08f, "-");
                    drawTxt_red(e, index, 0.08f, "-");
                    index++;
                }
                else
                {
                    drawTxt(e, index, 0.12f, dr["suppliername"].ToString());
                    drawTxt(e, index, 0.12f, intToPayperiod(int.Parse(dr["paymentType"].ToString()), int.Parse(dr["paymentTime"].ToString())));
                    drawTxt(e, index, 0.1f, dr["supplierMoney"].ToString());
                    drawTxt(e, index, 0.12f, dr["transferDate"].ToString());
                    drawTxt(e, index, 0.1f, dr["applyMoney"].ToString());
                    drawTxt(e, index, 0.1f, dr["transferMoney"].ToString());
                    drawTxt(e, index, 0.1f, dr["supplierBalance"].ToString());
                    drawTxt(e, index, 0.08f, intToType(int.Parse(dr["transferType"].ToString())));
                    drawTxt(e, index, 0.08f, intToStatus(int.Parse(dr["transferStatus"].ToString())));
                    // The last column shows a red action label, and clicks past 92% of Width
                    // report type 1 for it.
                    drawTxt_red(e, index, 0.08f, "删除");
                    index++;
                }
            }
        }

        /// <summary>
        /// Maps status codes 0 to 3 to labels; any other code, including 100, gives an empty
        /// string.
        /// </summary>
        private string intToStatus(int status)
        {
            switch (status)
            {
                case 0:
                    return "作废";
                case 1:
                    return "审核通过";
                case 2:
                    return "待审核";
                case 3:
                    return "审核不通过";
                default:
                    return "";

            }

        }

        /// <summary>
        /// Maps payment-type codes 1 to 4 to payment-method labels; any other code gives an empty
        /// string.
        /// </summary>
        private string intToType(int ttype)
        {
            switch (ttype)
            {
                case 1:
                    return "现金";
                case 2:
                    return "微信";
                case 3:
                    return "支付宝";
                case 4:
                    return "银行";
                default:
                    return "";

            }
        }

        /// <summary>
        /// Type 0 is a weekly day, with ptime 1 to 7 meaning Monday to Sunday; other ptime values
        /// fall through to an empty string. Any other type is a day of the month, so ptime 15 gives
        /// the monthly label with 15 in it.
        /// </summary>
        private string intToPayperiod(int ptype, int ptime)
        {
            if (ptype == 0)
            {
                switch (ptime)
                {
                    case 1:
                        return "每周一";
                    case 2:
                        return "每周二";
                    case 3:
                        return "每周三";
                    case 4:
                        return "每周四";
                    case 5:
                        return "每周五";
                    case 6:
                        return "每周六";
                    case 7:
                        return "每周日";

                }
            }
            else
            {
                return "每月" + ptime.ToString() + "号";
            }
            return "";
        }
        /// <summary>
        /// Repainting on resize recomputes every column position from the new Width.
        /// </summary>
        private void do_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        private void SupplierList_MouseClick(object sender, MouseEventArgs e)
        {
            if (_datatable == null)
            {
                return;
            }
            // The row index is Y / 34, so Y 70 selects row 2.
            if (e.Location.Y <= 0)
            {
                _index = -1;
            }
            else
            {
                _index = e.Location.Y / itemheight;
            }

          
            // Clicks below the last row raise no event.
            if (_index < 0 || _index >= _datatable.Rows.Count)
            {
                return;
            }
            if (_datatable == null)
            {
                return;
            }
            // Rows without a transferSn cannot be selected.
            if (string.IsNullOrEmpty(_datatable.Rows[_index]["transferSn"].ToString()) || _datatable.Rows[_index]["transferSn"] == (object)"")
            {
                return;
            }
            // A click with X past 92% of Width counts as a click on the last column.
            if (e.Location.X > this.Width * 0.92)
            {
                OnItemSelect(_datatable.Rows[_index]["transferSn"].ToString(), 1);
            }
            else
            {
                OnItemSelect(_datatable.Rows[_index]["transferSn"].ToString(), 0);
            }
            this.Invalidate();
        }

        private void SupplierList_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Location.Y <= 0)
            {
                _index = -1;
            }
            else
            {
                // Moving the pointer puts the highlight on the row under it and repaints.
                _index = e.Location.Y/itemheight;
            }
            this.Invalidate();
        }
    }
}
