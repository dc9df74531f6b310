/*
 * Paints a vertically offset payments list: xLocation is added to every row's y, and only rows
 * within the control's height are drawn. setData matches the control to its parent's height and
 * sets XHeight to the full content height, raising XResize. Setting XLocation raises
 * XLocationChange and repaints. Each row shows its 1-based number and six table columns, placed by
 * drawTxt calls that advance x_begin after the paint handler resets it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoVia
{
	public class PaidList : UserControl
	{
		public delegate void ResizeInvode(int _xheight);

		private DataTable _datatable = null;

		private int xHeight = 0;

		private int xLocation = 0;

		private float x_begin = 0f;

		private int _index = 0;

		private int itemheight = 34;

		private IContainer components = null;

		public int XHeight
		{
			get
			{
				return xHeight;
			}
			set
			{
				xHeight = value;
				Invalidate();
				if (this.XResize != null)
				{
					this.XResize(value);
				}
			}
		}

		public int XLocation
		{
			get
			{
				return xLocation;
			}
			set
			{
				xLocation = value;
				if (this.XLocationChange != null)
				{
					this.XLocationChange(value);
				}
				Invalidate();
			}
		}

		public event ResizeInvode XResize;

		public event ResizeInvode XLocationChange;

		public PaidList()
		{
			InitializeComponent();
			base.DoubleBuffered = true;
		}

		public void setData(DataTable _data)
		{
			_datatable = _data;
			if (_data == null)
			{
				Invalidate();
				return;
			}
			// A parent control is needed here, since the list takes its height. XHeight is then
			// rows * 34, so 25 rows give 850.
			base.Height = base.Parent.Height;
			XHeight = _data.Rows.Count * 34;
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
			// Row y is 34 * _index + xLocation, so a negative xLocation shifts rows up. Text is
			// centered in the 34 px row and a light line is drawn under it.
			e.Graphics.DrawString(txt, font, new SolidBrush(textColor), new PointF((float)(freeSpace / 2) + x_begin * (float)usableWidth, (float)(34 * _index) + (34f - height) / 2f + (float)xLocation));
			x_begin += widthp;
			e.Graphics.DrawLine(pen, 0, (_index + 1) * 34 + xLocation, base.Width, (_index + 1) * 34 + xLocation);
		}

		private void do_Paint(object sender, PaintEventArgs e)
		{
			base.BackColor = Color.White;
			if (_datatable == null)
			{
				x_begin = 0f;
				return;
			}
			DataTable dataTable = _datatable;
			// The first visible row is -xLocation / 34, and the loop covers Height / 34 + 2 rows
			// from there, capped at the row count. For example, xLocation -100 and Height 150 draw
			// rows 2 to 7.
			int firstRow = (0 - xLocation) / 34;
			int lastRow = base.Height / 34 + 2;
			lastRow += firstRow;
			if (dataTable.Rows.Count < lastRow)
			{
				lastRow = dataTable.Rows.Count;
			}
			for (int i = firstRow; i < lastRow; i++)
			{
				x_begin = 0f;
				drawTxt(e, i, 0.1f, (i + 1).ToString());
				drawTxt(e, i, 0.25f, dataTable.Rows[i]["customername"].ToString());
				drawTxt(e, i, 0.1f, dataTable.Rows[i]["cash"].ToString());
				drawTxt(e, i, 0.1f, dataTable.Rows[i]["zfb"].ToString());
				drawTxt(e, i, 0.1f, dataTable.Rows[i]["wx"].ToString());
				drawTxt(e, i, 0.1f, dataTable.Rows[i]["receiptmoney"].ToString());
				drawTxt(e, i, 0.25f, dataTable.Rows[i]["createtimestr"].ToString());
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
			Name = "PaidList";
			Size = new Size(520, 150);
			Paint += new PaintEventHandler(do_Paint);
			Resize += new EventHandler(do_Resize);
			ResumeLayout(false);
		}
	}
}
