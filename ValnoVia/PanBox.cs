/*
 * Draws a four-column goods table on one painted surface: a header row, one 34 px row per
 * DataTable row numbered from 1, and a total row summing goodsnumber. setData sizes the control to
 * fit. The paint handler resets the shared x_begin fraction before each row so drawTxt calls place
 * columns side by side. With IsMinus 1, each row shows a red minus circle at its right edge, and
 * clicking it raises OnItemSelect with the row index and 1.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ValnoVia
{
	public class PanBox : UserControl
	{
		public delegate void selectInvoke(int index, int etype);

		/// <summary>
		/// A value of 1 shows the minus circles and enables the OnItemSelect path; other values
		/// disable both.
		/// </summary>
		private int isMinus = 0;

		private DataTable _datatable = null;

		private float x_begin = 0f;

		private int _index = 0;

		private int itemheight = 34;

		private IContainer components = null;

		public int IsMinus
		{
			get
			{
				return isMinus;
			}
			set
			{
				isMinus = value;
				Invalidate();
			}
		}

		public event selectInvoke OnItemSelect;

		public PanBox()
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
			if (_data != null)
			{
				// Height is 34 px per row plus 70 for header and total, so 10 rows give 410 px. A
				// null table has already returned above with the height unchanged.
				base.Height = _data.Rows.Count * 34 + 70;
			}
			Invalidate();
		}

		/// <summary>
		/// Centers txt vertically in row _index, whose top is at 34 * _index. Horizontally it
		/// centers txt in a column widthp of (Width - 10) wide, starting at x_begin of that width,
		/// then advances x_begin so the next call starts after it.
		/// </summary>
		private void drawTxt(PaintEventArgs e, int _index, float widthp, string txt)
		{
			Color textColor = Color.Black;
			Font font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 224);
			float width = e.Graphics.MeasureString(txt, font).Width;
			float height = e.Graphics.MeasureString(txt, font).Height;
			int padding = 10;
			int usableWidth = base.Width - padding;
			int columnWidth = (int)((float)usableWidth * widthp);
			int freeSpace = columnWidth - (int)width;
			e.Graphics.DrawString(txt, font, new SolidBrush(textColor), new PointF((float)(freeSpace / 2) + x_begin * (float)usableWidth, (float)(34 * _index) + (34f - height) / 2f));
			x_begin += widthp;
		}

		/// <summary>
		/// Places text the same way as drawTxt but in xcolor, and also draws a light line under the
		/// row.
		/// </summary>
		private void drawTxt_Color(PaintEventArgs e, int _index, float widthp, string txt, Color xcolor)
		{
			Color lineColor = Color.FromArgb(237, 239, 242);
			Color textColor = xcolor;
			Pen pen = new Pen(lineColor, 0.3f);
			Font font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 224);
			float width = e.Graphics.MeasureString(txt, font).Width;
			float height = e.Graphics.MeasureString(txt, font).Height;
			int padding = 10;
			int usableWidth = base.Width - padding;
			int columnWidth = (int)((float)usableWidth * widthp);
			int freeSpace = columnWidth - (int)width;
			e.Graphics.DrawString(txt, font, new SolidBrush(textColor), new PointF((float)(freeSpace / 2) + x_begin * (float)usableWidth, (float)(34 * _index) + (34f - height) / 2f));
			x_begin += widthp;
			e.Graphics.DrawLine(pen, 0, (_index + 1) * 34, base.Width, (_index + 1) * 34);
		}

		private void do_Paint(object sender, PaintEventArgs e)
		{
			base.BackColor = Color.White;
			Color black = Color.Black;
			Pen pen = new Pen(black, 1f);
			x_begin = 0f;
			drawTxt(e, 0, 0.15f, "序号");
			drawTxt(e, 0, 0.35f, "商品名称");
			drawTxt(e, 0, 0.33f, "数量");
			drawTxt(e, 0, 0.13f, "产地");
			e.Graphics.DrawLine(pen, 0, 34, base.Width, 34);
			// Without a table, the total row shows 0 directly under the header.
			if (_datatable == null)
			{
				x_begin = 0f;
				drawTxt(e, 1, 0.15f, "合计");
				drawTxt(e, 1, 0.35f, "");
				drawTxt(e, 1, 0.33f, "0");
				drawTxt(e, 1, 0.15f, "");
				e.Graphics.DrawLine(pen, 0, 68, base.Width, 68);
				return;
			}
			DataTable dataTable = _datatable;
			int rowIndex = 0;
			float totalNumber = 0f;
			foreach (DataRow row in dataTable.Rows)
			{
				x_begin = 0f;
				drawTxt(e, rowIndex + 1, 0.15f, (rowIndex + 1).ToString());
				drawTxt(e, rowIndex + 1, 0.35f, row["goodsname"].ToString());
				drawTxt(e, rowIndex + 1, 0.33f, row["goodsnumber"].ToString());
				// float.Parse throws on a goodsnumber that is not a number, which stops the paint.
				totalNumber += float.Parse(row["goodsnumber"].ToString());
				drawTxt(e, rowIndex + 1, 0.13f, row["orgin"].ToString());
				e.Graphics.DrawLine(pen, 0, (rowIndex + 2) * 34, base.Width, (rowIndex + 2) * 34);
				if (isMinus == 1)
				{
					Color red = Color.Red;
					Pen minusPen = new Pen(red, 1.5f);
					int offset = 8;
					// An 18 px circle sits 22 px in from the right and 8 px below the row top,
					// crossed by a bar at row top + 17.
					Rectangle rect = new Rectangle(base.Width - 22, (rowIndex + 1) * 34 + offset, 18, 18);
					e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
					e.Graphics.DrawArc(minusPen, rect, 0f, 360f);
					int centerY = (rowIndex + 1) * 34 + 17;
					e.Graphics.DrawLine(minusPen, new Point(base.Width - 18, centerY), new Point(base.Width - 9, centerY));
				}
				rowIndex++;
			}
			// With n rows, the total row spans n * 34 + 34 to n * 34 + 68, within the height
			// setData set.
			x_begin = 0f;
			drawTxt(e, rowIndex + 1, 0.15f, "合计");
			drawTxt(e, rowIndex + 1, 0.35f, "");
			drawTxt(e, rowIndex + 1, 0.35f, totalNumber.ToString());
			drawTxt(e, rowIndex + 1, 0.13f, "");
			e.Graphics.DrawLine(pen, 0, (rowIndex + 2) * 34, base.Width, (rowIndex + 2) * 34);
		}

		private void do_Resize(object sender, EventArgs e)
		{
			Invalidate();
		}

		/// <summary>
		/// The data row is (y - 34) / 34, so y 75 gives row 1. A click with y up to 34 sets
		/// _index to -1.
		/// </summary>
		private void do_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Location.Y > 0)
			{
				if (e.Location.Y > 34)
				{
					_index = (e.Location.Y - 34) / itemheight;
				}
				else
				{
					_index = -1;
				}
			}
			else
			{
				_index = -1;
			}
			// The event fires only with IsMinus 1, a subscriber, a table and an in-range index.
			// Those early returns skip the repaint; every click that does not return early
			// repaints.
			if (isMinus == 1 && e.Location.X > base.Width - 22 && e.Location.X < base.Width - 10)
			{
				if (this.OnItemSelect != null)
				{
					if (_datatable == null)
					{
						return;
					}
					if (_index < 0 || _index >= _datatable.Rows.Count)
					{
						return;
					}
					this.OnItemSelect(_index, 1);
				}
			}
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
			BackColor = Color.White;
			Name = "PanBox";
			Size = new Size(363, 362);
			Paint += new PaintEventHandler(do_Paint);
			MouseClick += new MouseEventHandler(do_MouseClick);
			Resize += new EventHandler(do_Resize);
			ResumeLayout(false);
		}
	}
}
