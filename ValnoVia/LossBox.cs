/*
 * Draws a goods table on one painted surface: a header row, one 34 px row per DataTable row, and a
 * total row that sums the goodsnumber column. setData sizes the control to fit. Each row is laid
 * out by drawTxt calls that advance the shared x_begin fraction after the handler resets it to 0.
 * When IsMinus is 1, each row gets a red minus circle at its right edge, and a click on it raises
 * OnItemSelect with the row index and 1.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ValnoVia
{
	public class LossBox : UserControl
	{
		public delegate void selectInvoke(int index, int etype);

		private DataTable _datatable = null;

		private float x_begin = 0f;

		/// <summary>
		/// A value of 1 turns on the per-row minus circles and the OnItemSelect click path; any
		/// other value turns both off.
		/// </summary>
		private int isMinus = 0;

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

		public LossBox()
		{
			InitializeComponent();
		}

		public void setData(DataTable _data)
		{
			_datatable = _data;
			if (_data != null)
			{
				// Height is 34 px per row plus 70 for the header and total rows, so 3 rows give
				// 172 px. A null table keeps the current height.
				base.Height = _data.Rows.Count * 34 + 70;
			}
			Invalidate();
		}

		/// <summary>
		/// Centers txt vertically in row _index, whose top is at 34 * _index. Horizontally it
		/// centers txt in a column widthp of (Width - 10) wide, starting at x_begin of that width,
		/// then advances x_begin.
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
			drawTxt(e, 0, 0.35f, "商品名称");
			drawTxt(e, 0, 0.15f, "件数");
			drawTxt(e, 0, 0.15f, "重量");
			drawTxt(e, 0, 0.14f, "单位");
			drawTxt(e, 0, 0.2f, "产地");
			e.Graphics.DrawLine(pen, 0, 34, base.Width, 34);
			// With no table, the total row shows 0 directly under the header.
			if (_datatable == null)
			{
				x_begin = 0f;
				drawTxt(e, 1, 0.35f, "合计");
				drawTxt(e, 1, 0.15f, "0");
				drawTxt(e, 1, 0.35f, "");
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
				drawTxt(e, rowIndex + 1, 0.35f, row["goodsname"].ToString());
				drawTxt(e, rowIndex + 1, 0.15f, row["goodsnumber"].ToString());
				// A goodsnumber value that is not a float makes float.Parse throw, which stops the
				// paint.
				totalNumber += float.Parse(row["goodsnumber"].ToString());
				drawTxt(e, rowIndex + 1, 0.15f, row["goodsweight"].ToString());
				// The unit value must parse as an int; IntToUnit maps 0 to 3 to unit names and
				// anything else to an empty string.
				drawTxt(e, rowIndex + 1, 0.14f, IntToUnit(int.Parse(row["unit"].ToString())));
				drawTxt(e, rowIndex + 1, 0.2f, row["orgin"].ToString());
				e.Graphics.DrawLine(pen, 0, (rowIndex + 2) * 34, base.Width, (rowIndex + 2) * 34);
				if (isMinus == 1)
				{
					Color red = Color.Red;
					Pen minusPen = new Pen(red, 1.5f);
					int offset = 8;
					// An 18 px circle sits 22 px in from the right edge and 8 px below the row
					// top, with a bar across its center at row top + 17.
					Rectangle rect = new Rectangle(base.Width - 22, (rowIndex + 1) * 34 + offset, 18, 18);
					e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
					e.Graphics.DrawArc(minusPen, rect, 0f, 360f);
					int centerY = (rowIndex + 1) * 34 + 17;
					e.Graphics.DrawLine(minusPen, new Point(base.Width - 18, centerY), new Point(base.Width - 9, centerY));
				}
				rowIndex++;
			}
			// rowIndex now equals the row count n, so the total row spans n * 34 + 34 to n * 34 +
			// 68, inside the height setData set.
			x_begin = 0f;
			drawTxt(e, rowIndex + 1, 0.35f, "合计");
			drawTxt(e, rowIndex + 1, 0.15f, totalNumber.ToString());
			drawTxt(e, rowIndex + 1, 0.35f, "");
			drawTxt(e, rowIndex + 1, 0.15f, "");
			e.Graphics.DrawLine(pen, 0, (rowIndex + 2) * 34, base.Width, (rowIndex + 2) * 34);
		}

		private string IntToUnit(int utype)
		{
			switch (utype)
			{
				case 0:
					return "斤";
				case 1:
					return "公斤";
				case 2:
					return "件";
				case 3:
					return "袋";
				default:
					return "";
			}
		}

		private void do_Resize(object sender, EventArgs e)
		{
			Invalidate();
		}

		/// <summary>
		/// A click below the 34 px header maps to data row (y - 34) / 34, e.g. y 40 gives row 0. A
		/// click with y between 1 and 34 selects no row.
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
			// The event fires only with IsMinus 1, a subscriber and an index inside the table;
			// those early returns skip the repaint.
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
			DoubleBuffered = true;
			Name = "LossBox";
			Size = new Size(363, 145);
			Paint += new PaintEventHandler(do_Paint);
			MouseClick += new MouseEventHandler(do_MouseClick);
			Resize += new EventHandler(do_Resize);
			ResumeLayout(false);
		}
	}
}
