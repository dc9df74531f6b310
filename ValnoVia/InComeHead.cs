/*
 * Paints a header strip: a centered title and subtitle, a divider at y 68, six column headings and
 * a one-pixel frame. The paint handler resets the shared x_begin cursor before each row, and each
 * drawtitle call advances it so headings sit side by side. setTitle and resizes only invalidate to
 * trigger a repaint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoVia
{
	public class InComeHead : UserControl
	{
		private float x_begin = 0f;

		private string title = "标题";

		private string subtitle = "副标题";

		private IContainer components = null;

		public InComeHead()
		{
			InitializeComponent();
		}

		public void setTitle(string _title, string _subtitle)
		{
			title = _title;
			subtitle = _subtitle;
			Invalidate();
		}

		/// <summary>
		/// Centers txt in a column widthp * Width wide that starts at x_begin * Width, at y 7 +
		/// _index * 34. For example, Width 641 and widthp 0.1 give a 64 px column, and a 30 px text
		/// then starts 17 px into it.
		/// </summary>
		private void drawtitle(PaintEventArgs e, float widthp, string txt, int isline, int _index)
		{
			Color textColor = Color.FromArgb(57, 67, 83);
			Font font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 224);
			if (_index == 0)
			{
				font = new Font("微软雅黑", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 224);
			}
			float width = e.Graphics.MeasureString(txt, font).Width;
			int totalWidth = Width;
			int columnWidth = (int)((float)totalWidth * widthp);
			int freeSpace = columnWidth - (int)width;
			e.Graphics.DrawString(txt, font, new SolidBrush(textColor), new PointF((float)(freeSpace / 2) + x_begin * (float)totalWidth, 7 + _index * 34));
			x_begin += widthp;
		}

		private void SaleTitle_Paint(object sender, PaintEventArgs e)
		{
			Color lineColor = Color.FromArgb(195, 196, 198);
			Pen pen = new Pen(lineColor, 0.3f);
			x_begin = 0f;
			drawtitle(e, 0.99f, title, 1, 0);
			x_begin = 0f;
			drawtitle(e, 0.99f, subtitle, 1, 1);
			e.Graphics.DrawLine(pen, 1, 68, base.Width, 68);
			x_begin = 0f;
			// These six fractions sum to 0.98 of the width.
			drawtitle(e, 0.1f, "序号", 1, 2);
			drawtitle(e, 0.2f, "单号", 1, 2);
			drawtitle(e, 0.2f, "项目内容", 1, 2);
			drawtitle(e, 0.15f, "单据类别", 1, 2);
			drawtitle(e, 0.15f, "金额", 1, 2);
			drawtitle(e, 0.18f, "日期", 1, 2);
			e.Graphics.DrawLine(pen, 1, 0, 1, Height - 1);
			e.Graphics.DrawLine(pen, 0, 1, base.Width, 1);
			e.Graphics.DrawLine(pen, 0, Height - 1, base.Width, Height - 1);
			e.Graphics.DrawLine(pen, base.Width - 1, 0, base.Width - 1, Height - 1);
		}

		private void SaleTitle_Resize(object sender, EventArgs e)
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
			Name = "SaleTitle";
			Size = new Size(641, 39);
			Paint += new PaintEventHandler(SaleTitle_Paint);
			Resize += new EventHandler(SaleTitle_Resize);
			ResumeLayout(false);
		}
	}
}
