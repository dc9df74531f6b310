/*
 * A Windows Forms window that, on load, runs LoadWebData and then links mouse-wheel scrolling on
 * four panels to their matching scroll bars. Its data fields are lists, nested lists, entity
 * objects and time strings. Each one starts empty rather than null. The designer controls stay
 * null until InitializeComponent runs in the constructor, so the Load handler relies on that
 * order.
 */
using TorvaniaDB;
using JallaVia;
using SelriLio;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SelbeBex
{
    public partial class DailyReport : Form
    {
        /// <summary>
        /// These flat lists start empty rather than null, so they can be enumerated or added to
        /// before any data is filled in.
        /// </summary>
        private List<WebFeeDetail> explist = new List<WebFeeDetail>();

        private List<WebFeeDetail> incomelist = new List<WebFeeDetail>();

        private List<WebFeeDetail> feelist = new List<WebFeeDetail>();

        private List<WebFeeDetail> sanlist = new List<WebFeeDetail>();

        private List<WebFeeDetail> weilist = new List<WebFeeDetail>();

        /// <summary>
        /// The three time strings start empty, not null.
        /// </summary>
        private string timestr = "";

        private string timebegin = "";

        private string timeend = "";

        private WebDuiEntity _entity = new WebDuiEntity();

        private List<WebDuiInfo> _list = new List<WebDuiInfo>();

        private List<List<WebJieGoodsInfo>> _day_list = new List<List<WebJieGoodsInfo>>();

        private WebshopStatistics _shopstatics = new WebshopStatistics();

        private WebsupplierStatistics _supplierstatics = new WebsupplierStatistics();

        private WebshopCash _shopcash = new WebshopCash();

        private WebincomeAndExpenses _incomeinfo = new WebincomeAndExpenses();

        private WebshopManage _shopmanage = new WebshopManage();

        /// <summary>
        /// These nested lists start with no inner lists, so reading any index before an inner list
        /// is added throws ArgumentOutOfRangeException.
        /// </summary>
        private List<List<WebFeeDetail>> _income_array = new List<List<WebFeeDetail>>();

        private List<List<WebFeeDetail>> _expan_array = new List<List<WebFeeDetail>>();

        private List<List<WebFeeDetail>> _supplier_array = new List<List<WebFeeDetail>>();

        private List<List<WebFeeDetail>> _wei_array = new List<List<WebFeeDetail>>();

        private List<List<WebFeeDetail>> _jie_array = new List<List<WebFeeDetail>>();

        private List<WebJieGoodsInfo> jielist = new List<WebJieGoodsInfo>();

        private WebJieGoodsInfo jieinfo = new WebJieGoodsInfo();

        private System.ComponentModel.IContainer components = null;

        private ValnoVia.TorvaniaBar torvaniaBar2;

        private Panel panel3;

        private Panel panel1;

        private Panel panel2;

        private ValnoVia.DaysTitle daysTitle1;

        private Label label3;

        private DateTimePicker dateTimePickerenddate;

        private DateTimePicker dateTimePickerbegindate;

        private Label label2;

        private ValnoVia.DaysBar daysBar1;

        private ValnoVia.PPanel pPanel1;

        private ValnoVia.TorvaniaBar torvaniaBar1;

        private ValnoVia.DaysList daysList1;

        private ValnoVia.BaseTitle baseTitle1;

        private ValnoVia.PPanel pPanel2;

        private Label label1;

        private ValnoVia.BaseList baseList1;

        private ValnoVia.PPanel pPanel4;

        private ValnoVia.PPanel pPanel3;

        private ValnoVia.BaseBoxTitle baseBoxTitle2;

        private ValnoVia.BaseBoxTitle baseBoxTitle1;

        private ValnoVia.DaysBoxcs daysBoxcs1;

        private ValnoVia.DaysBoxcs daysBoxcs5;

        private ValnoVia.DaysBoxcs daysBoxcs4;

        private ValnoVia.DaysBoxcs daysBoxcs3;

        private ValnoVia.DaysBoxcs daysBoxcs2;

        private ValnoVia.BaseBoxList baseBoxList2;

        private ValnoVia.BaseBoxList baseBoxList1;

        private ValnoVia.XBar xBar1;

        private ValnoVia.XBar xBar2;

        private ValnoVia.TorvaniaBar torvaniaBar4;

        private ValnoVia.TorvaniaBar torvaniaBar3;

        private ValnoVia.PButton pButton_jie;

        private ValnoVia.PButton pButton_dui;

        private ValnoVia.PButton pButton_daily;

        public DailyReport()
        {
            // Every control field is null until this call, so it must come before anything else
            // touches the controls.
            InitializeComponent();
        }
        private void DailyReport_Load(object sender, EventArgs e)
        {
            // Loading comes first, and the wheel handlers are attached only after it returns. If
            // it throws, none of the panels get wheel scrolling.
            LoadWebData();
            ((Control)(object)pPanel4).MouseWheel += new MouseEventHandler(doMouseWheel_2);
            ((Control)(object)pPanel1).MouseWheel += new MouseEventHandler(doMouseWheel_1);
            ((Control)(object)pPanel3).MouseWheel += new MouseEventHandler(doMouseWheel_3);
            ((Control)(object)pPanel2).MouseWheel += new MouseEventHandler(doMouseWheel);
        }

        /// <summary>
        /// pPanel4 scrolls with torvaniaBar4. The wheel delta is passed on unscaled, usually plus
        /// or minus 120 per notch, so the bar decides the step size and direction.
        /// </summary>
        private void doMouseWheel_2(object sender, MouseEventArgs e)
        {
            // Windows Forms sends MouseWheel to the control that has focus, so the panel has to be
            // focused for this to fire.
            torvaniaBar4.setDelta(e.Delta);
        }

        /// <summary>
        /// pPanel2 drives torvaniaBar2. The name has no suffix, but this is a pairing like the
        /// others.
        /// </summary>
        private void doMouseWheel(object sender, MouseEventArgs e)
        {
            // The delta's sign and size are not checked here; a zero delta is forwarded as it is.
            torvaniaBar2.setDelta(e.Delta);
        }

        /// <summary>
        /// pPanel1 scrolls with torvaniaBar1. A positive delta means the wheel turned away from the
        /// user.
        /// </summary>
        private void doMouseWheel_1(object sender, MouseEventArgs e)
        {
            // The sender is ignored, so attaching this handler to another panel would also move
            // torvaniaBar1.
            torvaniaBar1.setDelta(e.Delta);
        }

        /// <summary>
        /// pPanel3 drives torvaniaBar3. A handler for xBar1 or xBar2 would have to be attached
        /// separately, since no panel's wheel event reaches them here.
        /// </summary>
        private void doMouseWheel_3(object sender, MouseEventArgs e)
        {
            // Only the delta is read; the position and button data in e are not used.
            torvaniaBar3.setDelta(e.Delta);
        }
    }
}
