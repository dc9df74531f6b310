/*
 * Paints a price table of seven columns per DataTable row, with no header, starting at y 0.
 * setData sizes the control to exactly rows * 34. Before drawing the rows, the paint handler fills
 * a pale band at row _index, which is 0 as initialized, so the first row is the one shaded.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoVia
{
	public class PriceList : UserControl
	{
		private DataTable _datatable = null;

		private float x_begin = 0f;

		private int _index = 0;

		private IContainer components = null;

		public PriceList()
		{
			InitializeComponent();
		}

		public void setData(DataTable _data)
		{
			_datatable = _data;
			if (_data == null)
			{
				Invalidate();
				return;
			}
			// No room is left for a header or total, so 4 rows give 136 px. A null table keeps the
			// current height.
			base.Height = _data.Rows.Count * 34;
			Invalidate();
		}

		private void drawTxt(PaintEventArgs e, int _index, float widthp, string txt)
		{
			Color lineColor = Color.FromArgb(237, 239, 242);
			Color textColor = Color.FromArgb(57, 67, 83);
			Pen pen = new Pen(lineColor, 0.3f);
			Font font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 224);
			float width = e.Graphics.MeasureString(txt, font).Width;
			float height = e.Graphics.MeasureString(txt, font).Height;
			int padding = 10;
			int usableWidth = base.Width - padding;
			int columnWidth = (int)((float)usableWidth * widthp);
			int freeSpace = columnWidth - (int)width;
			// Text is centered in a column widthp of (Width - 10) wide starting at x_begin,
			// vertically centered in the 34 px row, with a light line under it.
			e.Graphics.DrawString(txt, font, new SolidBrush(textColor), new PointF((float)(freeSpace / 2) + x_begin * (float)usableWidth, (float)(34 * _index) + (34f - height) / 2f));
			x_begin += widthp;
			e.Graphics.DrawLine(pen, 0, (_index + 1) * 34, base.Width, (_index + 1) * 34);
		}

		private void do_Paint(object sender, PaintEventArgs e)
		{
			base.BackColor = Color.White;
			Color highlight = Color.FromArgb(243, 249, 255);
			Brush brush = new SolidBrush(highlight);
			e.Graphics.FillRectangle(brush, new RectangleF(new PointF(0f, _index * 34), new SizeF(base.Width, 34f)));
			if (_datatable == null)
			{
				x_begin = 0f;
				return;
			}
			DataTable dataTable = _datatable;
			int rowIndex = 0;
			foreach (DataRow row in dataTable.Rows)
			{
				x_begin = 0f;
				// The seven fractions sum to 1.0, and the first column is the 1-based row number
				// rather than a table value.
				drawTxt(e, rowIndex, 0.1f, (rowIndex + 1).ToString());
				drawTxt(e, rowIndex, 0.15f, row["goodsname"].ToString());
				drawTxt(e, rowIndex, 0.15f, row["suppliername"].ToString());
				drawTxt(e, rowIndex, 0.15f, row["preprice"].ToString());
				drawTxt(e, rowIndex, 0.15f, row["price"].ToString());
				drawTxt(e, rowIndex, 0.15f, row["growthrate"].ToString());
				// The last column shows the same fixed text on every row, not a table value.
				drawTxt(e, rowIndex, 0.15f, "查看趋势");
				rowIndex++;
			}
		}

		private void do_Resize(object sender, EventArgs e)
		{
			Invalidate();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			SuspendLayout();
			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			Name = "PriceList";
			Size = new Size(484, 150);
			Paint += new PaintEventHandler(do_Paint);
			Resize += new EventHandler(do_Resize);
			ResumeLayout(false);
		}
	}
}
