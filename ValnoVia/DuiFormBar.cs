/*
 * Draws a four-row footer grid under a table: a header row, a totals row filled from the six
 * strings given to setNumber, a red row that spells out the fifth value through MoneyToUpper, and
 * a signature row. The draw methods share the x_begin cursor, a fraction of the width that each
 * call advances by its column fraction, so each row resets it to 0 before drawing its cells left
 * to right. Five borderless text boxes sit over blank cells. doFix moves and sizes them by the
 * same fractions on load, on resize and when IsAvg changes, and the get methods read their text
 * back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ValnoVia
{
    public partial class DuiFormBar : UserControl
    {
        /// <summary>
        /// Only doFix's averaged branch moves this box; otherwise it keeps its designer placement
        /// and right anchoring.
        /// </summary>
        private TextBox textBox1;//备注
        /// <summary>
        /// Left edge of the next cell as a fraction of the width; the draw methods read and advance
        /// it, and do_Paint resets it before each row.
        /// </summary>
        private float x_begin = 0;

        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox textBox4;
        private TextBox textBox5;

        /// <summary>
        /// Values shown in the totals row. All start as "0" and only setNumber replaces them;
        /// _info6 is drawn only when IsAvg is 1, and _info5 also feeds the red amount row.
        /// </summary>
        private string _info1 = "0";
        private string _info2 = "0";
        private string _info3 = "0";
        private string _info4 = "0";
        private string _info5 = "0";
        private string _info6 = "0";

        public DuiFormBar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// doFix tests for 0 while do_Paint tests for 1, so only the values 0 and 1 give box
        /// positions that match the drawn grid.
        /// </summary>
        private int isAvg = 0;
        /// <summary>
        /// 是否平均列,0为否，1为是
        /// </summary>
        public int IsAvg
        {
            get { return isAvg; }
            // Repositions the boxes before repainting, so the boxes and the grid switch layout
            // together.
            set { isAvg = value; 
                doFix();
                this.Invalidate();
            }
        }
        /// <summary>
        /// Sets x and width as fractions of Width that match do_Paint's cell fractions, at y 94
        /// (inside the signature row, 84 to 112) or y 10 (inside the header row). Example with
        /// IsAvg 0 and Width 634: textBox3 goes to x 380 (0.6) with width 152 (0.24), inside the
        /// cell that spans 0.58 to 0.86.
        /// </summary>
        private void doFix()
        {
            if (isAvg == 0)
            {
                this.textBox2.Location = new Point((int)(Width * 0.17), 94); 
                this.textBox2.Width = (int)(Width * 0.24); 
                this.textBox3.Location = new Point((int)(Width * 0.6), 94);
                this.textBox3.Width = (int)(Width * 0.24); 
                this.textBox4.Location = new Point((int)(Width * 0.9), 94);
                this.textBox4.Width = (int)(Width * 0.08);
                this.textBox5.Location = new Point((int)(Width * 0.9), 10);
                this.textBox5.Width = (int)(Width * 0.08);

            }
            else
            {
                this.textBox2.Location = new Point((int)(Width * 0.17), 94);
                this.textBox2.Width = (int)(Width * 0.16);
                this.textBox3.Location = new Point((int)(Width * 0.52), 94);
                this.textBox3.Width = (int)(Width * 0.16);
                this.textBox4.Location = new Point((int)(Width * 0.78), 94);
                this.textBox4.Width = (int)(Width * 0.08);
                this.textBox5.Location = new Point((int)(Width * 0.78), 10);
                this.textBox5.Width = (int)(Width * 0.08);
                // In the averaged layout textBox1 moves into the blank header cell that spans 0.28
                // to 0.76.
                this.textBox1.Location = new Point((int)(Width * 0.32), 10);
                this.textBox1.Width = (int)(Width * 0.38);

            }
        }
        /// <summary>
        /// Each getter returns the current text of one overlay box: getRemark reads textBox1,
        /// getChu and getKuai read textBox2 and textBox3, getZhi reads textBox4 and getCal reads
        /// textBox5.
        /// </summary>
        public string getRemark()
        {
            return this.textBox1.Text;

        }
        public string getChu()
        {
            return this.textBox2.Text;

        }
        public string getKuai()
        {
            return this.textBox3.Text;

        }
 
 

        public string getZhi()
        {
            return this.textBox4.Text;
        }
        public string getCal()
        {
            return this.textBox5.Text;

        }
        /// <summary>
        /// Vertical offset added to every row position in the draw methods; nothing in this class
        /// changes it from 0.
        /// </summary>
        private int xLocation = 0;
        /// <summary>
        /// Stores the strings as given and repaints. Nothing is parsed here, but painting later
        /// passes the fifth value to MoneyToUpper, so it must be null, empty or parseable as a
        /// double.
        /// </summary>
        public void setNumber(string info1, string info2, string info3, string info4, string info5,string info6)
        {
            _info1 = info1;
            _info2 = info2;
            _info3 = info3;
            _info4 = info4;
            _info5 = info5;
            _info6 = info6;
            this.Invalidate();
        } 
 
        /// <summary>
        /// Centres txt in a cell of widthp times (Width - 10) rather than Width, at a fixed y of 7,
        /// then advances x_begin.
        /// </summary>
        private void drawtitle(PaintEventArgs e, float widthp, string txt, int isline)
        {

            Color linecolor = Color.FromArgb(195, 196, 198);
            Color txtcolor = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(linecolor, 0.3f);
            Font f = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float size = e.Graphics.MeasureString(txt, f).Width;

            int _max = this.Width - 10;
            int itemwidth = (int)(_max * widthp);
            int _pianyi = itemwidth - (int)size;
            e.Graphics.DrawString(txt, f, new SolidBrush(txtcolor), new PointF(_pianyi / 2 + x_begin * _max, 7));
            x_begin += widthp;

        }

        /// <summary>
        /// Same placement as drawtitle, with the text colour taken from _color.
        /// </summary>
        private void drawtitle_Color(PaintEventArgs e, float widthp, string txt, int isline,Color _color)
        {

            Color linecolor = Color.FromArgb(195, 196, 198);
            Color txtcolor = _color;
            Pen p = new Pen(linecolor, 0.3f);
            Font f = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float size = e.Graphics.MeasureString(txt, f).Width;

            int _max = this.Width - 10;
            int itemwidth = (int)(_max * widthp);
            int _pianyi = itemwidth - (int)size;
            e.Graphics.DrawString(txt, f, new SolidBrush(txtcolor), new PointF(_pianyi / 2 + x_begin * _max, 7));
            x_begin += widthp;

        }
        /// <param name="zside">0.中上，-1.左上 1右上1</param>
        private void drawTxt(PaintEventArgs e, int _index, float widthp, string txt, int isline, int zside)
        {

            // Draws txt in row _index, which is 28 px per row plus 7 px down, inside a cell that
            // starts at x_begin and is widthp of Width wide, then advances x_begin. zside 0
            // centres the text, -1 left-aligns it and 1 right-aligns it to the cell edge.
            Color linecolor = Color.FromArgb(0, 0, 0);
            Color txtcolor = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(linecolor, 0.3f);
            Font f = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float size = e.Graphics.MeasureString(txt, f).Width;
            float height = e.Graphics.MeasureString(txt, f).Height;
            int _max = this.Width;
            if (zside == 0)
            {
                // Adds half the spare width to the cell's left edge, using integer division.
                // Example: Width 634, widthp 0.30 and text 30 px wide give itemwidth 190 and
                // _pianyi 160, so x = 80 + x_begin * 634. Text wider than the cell gives a
                // negative _pianyi and starts left of the cell.
                int itemwidth = (int)(_max * widthp);
                int _pianyi = itemwidth - (int)size;

                e.Graphics.DrawString(txt, f, new SolidBrush(txtcolor), new PointF(_pianyi / 2 + x_begin * _max, 7 + _index * 28 + xLocation));
            }
            if (zside == -1)
            {
                e.Graphics.DrawString(txt, f, new SolidBrush(txtcolor), new PointF(0 + x_begin * _max, 7 + _index * 28 + xLocation));
            }
            if (zside == 1)
            {
                // Subtracts the measured text width from the cell's right edge.
                e.Graphics.DrawString(txt, f, new SolidBrush(txtcolor), new PointF((x_begin + widthp) * _max - size, 7 + _index * 28 + xLocation));
            }
            // x_begin moves before any line is drawn, so the isline 2 separator lands on this
            // cell's right edge.
            x_begin += widthp;
            // isline 1 draws a dashed line across the full width at y (_index + 1) * 34; do_Paint
            // passes only 0 or 2.
            if (isline == 1)
            {
                p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                e.Graphics.DrawLine(p, 0, (_index + 1) * 34 + xLocation, this.Width, (_index + 1) * 34 + xLocation);
            }
            if (isline == 2)
            {

                // The separator spans this row's 28 px band, one pixel left of the edge, so a cell
                // ending at 1.00 keeps its line inside the control.
                e.Graphics.DrawLine(p, this.Width * x_begin - 1, _index * 28 + xLocation, this.Width * x_begin - 1, (_index + 1) * 28 + xLocation);
            }


        }
        /// <summary>
        /// Same layout as drawTxt but draws both text and lines in red, and its isline 2 separator
        /// sits on the exact edge without the 1 px inset.
        /// </summary>
        private void drawTxtRed(PaintEventArgs e, int _index, float widthp, string txt, int isline, int zside)
        {

            Color linecolor = Color.Red;
            Color txtcolor = Color.Red;
            Pen p = new Pen(linecolor, 0.3f);
            Font f = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
            float size = e.Graphics.MeasureString(txt, f).Width;
            float height = e.Graphics.MeasureString(txt, f).Height;
            int _max = this.Width;
            if (zside == 0)
            {
                int itemwidth = (int)(_max * widthp);
                int _pianyi = itemwidth - (int)size;

                e.Graphics.DrawString(txt, f, new SolidBrush(txtcolor), new PointF(_pianyi / 2 + x_begin * _max, 7 + _index * 28 + xLocation));
            }
            if (zside == -1)
            {
                e.Graphics.DrawString(txt, f, new SolidBrush(txtcolor), new PointF(0 + x_begin * _max, 7 + _index * 28 + xLocation));
            }
            if (zside == 1)
            {
                e.Graphics.DrawString(txt, f, new SolidBrush(txtcolor), new PointF((x_begin + widthp) * _max - size, 7 + _index * 28 + xLocation));
            }
            x_begin += widthp;
            if (isline == 1)
            {
                p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                e.Graphics.DrawLine(p, 0, (_index + 1) * 34 + xLocation, this.Width, (_index + 1) * 34 + xLocation);
            }
            if (isline == 2)
            {

                e.Graphics.DrawLine(p, this.Width * x_begin , _index * 28 + xLocation, this.Width * x_begin, (_index + 1) * 28 + xLocation);
            }


        }
        /// <summary>
        /// Draws the grid first and then fills each row in turn; x_begin must be 0 before every row
        /// because each drawTxt call continues from where the previous one stopped.
        /// </summary>
        private void do_Paint(object sender, PaintEventArgs e)
        {
            Color linecolor = Color.FromArgb(0, 0, 0);
            Color txtcolor = Color.FromArgb(57, 67, 83);
            Pen p = new Pen(linecolor, 1f);
            Font f = new Font("微软雅黑", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(224)));
           

            int w = this.Height;
            int h = this.Width;
            x_begin = 0;
      
                // Five horizontal lines at y 0, 28, 56, 84 and 112 bound the four 28 px rows.
                for (int i = 0; i < 5; i++)
                {
                    e.Graphics.DrawLine(p, 0, i * 28, this.Width - 1, i * 28);
                }
            
            //left
            e.Graphics.DrawLine(p, 0, 0, 0, 84 + 28);

            //right
            e.Graphics.DrawLine(p, this.Width-1, 2, this.Width-1, 84 + 28+2);
            
            x_begin = 0;
            // Header row; in the averaged layout the blank 0.28 to 0.76 cell is the one textBox1
            // covers.
            if (isAvg == 1)
            {
                this.drawTxt(e, 0, 0.28f, "备注", 2, 0);
                this.drawTxt(e, 0, 0.48f, "", 2, 0);
                this.drawTxt(e, 0, 0.12f, "", 2, 0);

            }
            else
            {
                this.drawTxt(e, 0, 0.30f, "备注", 2, 0);
                this.drawTxt(e, 0, 0.56f, "", 2, 0);
            }

            x_begin = 0;
            // Totals row. The fractions sum to 1.00 in both layouts (0.28 + 6 x 0.12 and 0.30 + 5
            // x 0.14), and the last value cells pass isline 0, so no separator follows them.
            if (isAvg == 1)
            {
                this.drawTxt(e, 1, 0.28f, "合计", 2, 0);
                this.drawTxt(e, 1, 0.12f, _info1, 2, 0);
                this.drawTxt(e, 1, 0.12f, _info2, 2, 0);
                this.drawTxt(e, 1, 0.12f, _info3, 2, 0);
                this.drawTxt(e, 1, 0.12f, _info4, 2, 0);
                this.drawTxt(e, 1, 0.12f, _info5, 0, 0);
                this.drawTxt(e, 1, 0.12f, _info6, 0, 0);


            }
            else
            {
                this.drawTxt(e, 1, 0.30f, "合计", 2, 0);
                this.drawTxt(e, 1, 0.14f, _info1, 2, 0);
                this.drawTxt(e, 1, 0.14f, _info2, 2, 0);
                this.drawTxt(e, 1, 0.14f, _info3, 2, 0);
                this.drawTxt(e, 1, 0.14f, _info4, 2, 0);
                this.drawTxt(e, 1, 0.14f, _info5, 0, 0);

            }


            x_begin = 0;
            string beizhu;
             // When _info5 is present, the row shows it followed by its MoneyToUpper form in
             // parentheses; a value that double.Parse rejects throws during painting.
             if (string.IsNullOrEmpty(_info5))
                 beizhu = "";
             else 
             beizhu = "应付货款：" + _info5.ToString()+"("+MoneyToUpper(_info5)+")";
            // A single cell 0.99 wide centres the red text across nearly the whole control.
            this.drawTxtRed(e, 2, 0.99f, beizhu, 0, 0);



         
            x_begin = 0;
            // Signature row: labels alternate with blank cells that textBox2 to textBox4 cover,
            // and the fractions sum to 1.00 in both layouts. The final label is left-aligned and
            // has no separator.
            if (isAvg == 0)
            {


                this.drawTxt(e, 3, 0.16f, "出纳：", 2, 0);
                this.drawTxt(e, 3, 0.28f, "", 2, 0);
                this.drawTxt(e, 3, 0.14f, "会计：", 2, 0);
                this.drawTxt(e, 3, 0.28f, "", 2, 0);
                this.drawTxt(e, 3, 0.14f, "制表：", 0, -1);
            }
            else
            {

                this.drawTxt(e, 3, 0.16f, "出纳：", 2, 0);
                this.drawTxt(e, 3, 0.24f, "", 2, 0);
                this.drawTxt(e, 3, 0.12f, "会计：", 2, 0);
                this.drawTxt(e, 3, 0.24f, "", 2, 0);
                this.drawTxt(e, 3, 0.12f, "制表：", 0, -1);               
                this.drawTxt(e, 3, 0.12f, "", 0, -1);
            }

        }

        private void do_Resize(object sender, EventArgs e)
        {
            this.Invalidate();
        }

        /// <summary>
        ///金额转换为大写 
        /// </summary>
        /// <param name="LowerMoney">要转换的金额</param>
        /// <returns>返回转换后的大写金额</returns>
        public string MoneyToUpper(string LowerMoney)
        {
            // Null or empty input returns an empty string.
            if (string.IsNullOrEmpty(LowerMoney))
                return "";
            string functionReturnValYuan = null;
            bool IsNegative = false; //是否是负数
            // A leading minus is stripped after trimming and remembered, so the digit walk only
            // sees a non-negative number; the prefix is added back at the end.
            if (LowerMoney.Trim().Substring(0, 1) == "-")
            {
                //是负数则先转为正数
                LowerMoney = LowerMoney.Trim().Remove(0, 1);
                IsNegative = true;
            }
            string functionReturnVal = null;
            string Lower = null;
            string Upper = null;
            string mstrTemp = null;
            int mintPos = 0;
            // Rounds to two decimals with Math.Round's default half-to-even rule, then pads so the
            // string always ends with two digits after the point: 12.5 becomes 12.50 and 7 becomes
            // 7.00.
            LowerMoney = Math.Round(double.Parse(LowerMoney), 2).ToString();
            //舍入法确保小数点后为2位数字
            if (LowerMoney.IndexOf(".") > 0)
            {
                if (LowerMoney.IndexOf(".") == LowerMoney.Length - 2)
                {
                    LowerMoney = LowerMoney + "0";
                }
            }
            else {
                LowerMoney = LowerMoney + ".00";
            }
            Lower = LowerMoney;
            // Walks the string from the right. mintPos 1 is the last character, so position 1
            // takes 分, 2 takes 角, 3 is the decimal point and 4 is the units digit; higher
            // positions cycle through the ten, hundred, thousand and 万/亿 units up to 16, and
            // positions beyond that get no unit.
            mintPos = 1;
            functionReturnVal = "";
            while (!(mintPos > Lower.Length))
            {
                // Maps each digit to its capital numeral and the decimal point to 圆.
                switch (Lower.Substring(Lower.Length - mintPos, 1))
                {
                    case ".":
                        Upper = "圆";
                        break;
                    case "0":
                        Upper = "零";
                        break;
                    case "1":
                        Upper = "壹";
                        break;
                    case "2":
                        Upper = "贰";
                        break;
                    case "3":
                        Upper = "叁";
                        break;
                    case "4":
                        Upper = "肆";
                        break;
                    case "5":
                        Upper = "伍";
                        break;
                    case "6":
                        Upper = "陆";
                        break;
                    case "7":
                        Upper = "柒";
                        break;
                    case "8":
                        Upper = "捌";
                        break;
                    case "9":
                        Upper = "玖";
                        break;
                }


                // Adds the unit for this position; positions 3 and 4 add nothing, because the 圆
                // from the decimal point already marks the units.
                switch (mintPos)
                {
                    case 1:
                        Upper = Upper + "分";
                        break;
                    case 2:
                        Upper = Upper + "角";
                        break;
                    case 3:
                        Upper = Upper + "";
                        break;
                    //进位开始
                    case 4:
                        Upper = Upper + "";
                        break;
                    case 5:
                        Upper = Upper + "拾";
                        break;
                    case 6:
                        Upper = Upper + "佰";
                        break;
                    case 7:
                        Upper = Upper + "仟";
                        break;
                    case 8:
                        Upper = Upper + "万";
                        break;
                    case 9:
                        Upper = Upper + "拾";
                        break;
                    case 10:
                        Upper = Upper + "佰";
                        break;
                    case 11:
                        Upper = Upper + "仟";
                        break;
                    case 12:
                        Upper = Upper + "亿";
                        break;
                    case 13:
                        Upper = Upper + "拾";
                        break;
                    case 14:
                        Upper = Upper + "佰";
                        break;
                    case 15:
                        Upper = Upper + "仟";
                        break;
                    case 16:
                        Upper = Upper + "万";
                        break;

                    default:
                        Upper = Upper + "";
                        break;

                }

                // Prepending keeps the result in reading order even though the walk goes right to
                // left.
                mstrTemp = (string)(Upper + functionReturnVal);
                functionReturnVal = mstrTemp;
                mintPos = mintPos + 1;
            }
            // These replacements collapse zero runs and drop units that follow zeros, and later
            // ones depend on earlier ones, so their order matters. Example 12.5: the walk gives
            // 壹拾贰圆伍角零分, and 零分 becomes 整, giving 壹拾贰圆伍角整.
            functionReturnVal = functionReturnVal.Replace("零拾", "零");
            functionReturnVal = functionReturnVal.Replace("零佰", "零");
            functionReturnVal = functionReturnVal.Replace("零仟", "零");
            functionReturnVal = functionReturnVal.Replace("零零零", "零");
            functionReturnVal = functionReturnVal.Replace("零零", "零");
            functionReturnVal = functionReturnVal.Replace("零角零分", "整");
            functionReturnVal = functionReturnVal.Replace("零分", "整");
            functionReturnVal = functionReturnVal.Replace("零角", "零");
            functionReturnVal = functionReturnVal.Replace("零亿零万零圆", "亿圆");
            functionReturnVal = functionReturnVal.Replace("亿零万零圆", "亿圆");
            functionReturnVal = functionReturnVal.Replace("零亿零万", "亿");
            functionReturnVal = functionReturnVal.Replace("零万零圆", "万圆");
            functionReturnVal = functionReturnVal.Replace("零亿", "亿");
            functionReturnVal = functionReturnVal.Replace("零万", "万");
            functionReturnVal = functionReturnVal.Replace("零圆", "圆");
            functionReturnVal = functionReturnVal.Replace("零零", "零");


            //对壹圆以下的金额的处理
            if (functionReturnVal.Substring(0, 1) == "圆")
            {
                // Amounts below one: 0.5 walks to 零圆伍角零分, the replacements make it 圆伍角整, and
                // dropping the leading 圆 leaves 伍角整.
                functionReturnVal = functionReturnVal.Substring(1, functionReturnVal.Length - 1);
            }
            if (functionReturnVal.Substring(0, 1) == "零")
            {
                functionReturnVal = functionReturnVal.Substring(1, functionReturnVal.Length - 1);
            }
            if (functionReturnVal.Substring(0, 1) == "角")
            {
                functionReturnVal = functionReturnVal.Substring(1, functionReturnVal.Length - 1);
            }
            if (functionReturnVal.Substring(0, 1) == "分")
            {
                functionReturnVal = functionReturnVal.Substring(1, functionReturnVal.Length - 1);
            }
            if (functionReturnVal.Substring(0, 1) == "整")
            {
                // Zero: 0.00 walks to 零圆零角零分, reduces to 圆整, becomes 整 once the 圆 is dropped, and
                // is rewritten here to 零圆整.
                functionReturnVal = "零圆整";
            }
            functionReturnValYuan = functionReturnVal;
            // The negative prefix is added after all rewriting, so -0.5 gives 负伍角整.
            if (IsNegative)
            {
                //是负数 加上负
                return "负" + functionReturnValYuan;
            }
            else {
                return functionReturnValYuan;
            }

        }
    

        /// <summary>
        /// Positions the boxes once the control has its loaded size.
        /// </summary>
        private void DuiFormBar_Load(object sender, EventArgs e)
        {
            doFix();
        }

        /// <summary>
        /// The designer wires Resize here, so the boxes stay aligned with the width-relative cells
        /// on every resize.
        /// </summary>
        private void DuiFormBar_Resize(object sender, EventArgs e)
        {
              doFix();
        }
 
    }
}
