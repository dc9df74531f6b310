/*
 * Paints seven column headings in one row at y 7. It uses the same seven width fractions and the
 * same Width - 10 basis as the rows PaidList draws.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoVia
{
	public class PaidTitle : UserControl
	{
		private float x_begin = 0f;

		private IContainer components = null;

		public PaidTitle()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Centers txt in a column of widthp * (Width - 10) starting at x_begin, then advances
		/// x_begin; the paint handler resets x_begin first.
		/// </summary>
		private void drawtitle(PaintEventArgs e, float widthp, string txt, int isline)
		{
			Color textColor = Color.FromArgb(57, 67, 83);
			Font font = new Font("微软雅黑", 9f, FontStyle.Bold, GraphicsUnit.Point, 224);
			float width = e.Graphics.MeasureString(txt, font).Width;
			int padding = 10;
			int usableWidth = base.Width - padding;
			int columnWidth = (int)((float)usableWidth * widthp);
			int freeSpace = columnWidth - (int)width;
			e.Graphics.DrawString(txt, font, new SolidBrush(textColor), new PointF((float)(freeSpace / 2) + x_begin * (float)usableWidth, 7f));
			x_begin += widthp;
		}

		private void do_Paint(object sender, PaintEventArgs e)
		{
			x_begin = 0f;
			drawtitle(e, 0.1f, "序号", 1);
			drawtitle(e, 0.25f, "客户名称", 1);
			drawtitle(e, 0.1f, "现金", 1);
			drawtitle(e, 0.1f, "支付宝", 1);
			drawtitle(e, 0.1f, "微信", 1);
			drawtitle(e, 0.1f, "实收金额", 1);
			// The seven fractions sum to 1.0 of the usable width.
			drawtitle(e, 0.25f, "收款时间", 1);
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
			Name = "PaidTitle";
			Size = new Size(632, 42);
			Paint += new PaintEventHandler(do_Paint);
			Resize += new EventHandler(do_Resize);
			ResumeLayout(false);
		}
	}
}
