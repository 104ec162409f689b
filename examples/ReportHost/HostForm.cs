using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CydeZo;
using CydeZo.Regional;
using CydeZo.Util;

namespace ReportHost
{
    /// <summary>
    /// A host form as a user of the component writes it: a master grid of orders, a detail grid of
    /// the selected order's lines, a header and a footer panel, a ReportDesignerAdapter and one
    /// button for each of its public calls.
    /// </summary>
    public class HostForm : Form
    {
        public readonly DataGridView grdOrders = new DataGridView();
        public readonly DataGridView grdOrderLines = new DataGridView();
        public readonly Panel pnlHeader = new Panel();
        public readonly Panel pnlFooter = new Panel();
        public readonly ReportDesignerAdapter Adapter = new ReportDesignerAdapter();

        public HostForm()
        {
            Name = "HostForm";
            Text = "Orders";
            ClientSize = new Size(900, 640);
            RightToLeft = RightToLeft.Yes;

            DataSet data = CreateData();
            // The detail grid is bound through the relation, so it follows the current master row.
            // The master grid shows all its rows: under Mono, scrolling a grid of a minimized form
            // from the report's thread can wait forever.
            SetUpGrid(grdOrders, "grdOrders", data, "Orders", new Rectangle(10, 110, 880, 292));
            SetUpGrid(grdOrderLines, "grdOrderLines", data, "Orders.OrderLines", new Rectangle(10, 410, 880, 150));

            SetUpPanel(pnlHeader, "pnlHeader", new Rectangle(10, 40, 600, 65),
                "lblCompany", "شرکت :", "txtCompany", "Parsian Trading Co.",
                "lblDate", "تاریخ :", "txtDate", DateTime.Today.ToString("yyyy/MM/dd"));
            object total = data.Tables["Orders"].Compute("Sum(Amount)", "");
            SetUpPanel(pnlFooter, "pnlFooter", new Rectangle(10, 568, 600, 65),
                "lblTotal", "جمع کل :", "txtTotal", Convert.ToDecimal(total).ToString("#,##0"),
                "lblSigned", "امضا :", "txtSigned", "Accounts");

            Adapter.Identity = "Orders";
            Adapter.MyDataGridViewContainers.Add(new DataGridViewContainer { MyDataGridView = grdOrders });
            Adapter.MyDataGridViewContainers.Add(new DataGridViewContainer { MyDataGridView = grdOrderLines });
            Adapter.MyHeaderPanelContainers.Add(new PanelContainer { MyPanel = pnlHeader });
            Adapter.MyFooterPanelContainers.Add(new PanelContainer { MyPanel = pnlFooter });

            AddButton("btnDesign", DisplayNames.Design, 10, (s, e) => Adapter.Design());
            AddButton("btnPreview", DisplayNames.PrintPreview, 140, (s, e) => Adapter.Preview(this));
            AddButton("btnPrint", DisplayNames.PrintButton, 270, (s, e) => Adapter.Print(false, this));
            AddButton("btnSelectivePrint", "چاپ گزینشی", 400, (s, e) => Adapter.SelectivePrintOld());
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The report moves the master row through FirstDisplayedCell, which Mono leaves null
            // until it is set, so the detail grid follows the printed master row.
            grdOrders.FirstDisplayedCell = grdOrders.Rows[0].Cells[0];
        }

        private static DataSet CreateData()
        {
            DataSet data = new DataSet("Sales");
            DataTable orders = data.Tables.Add("Orders");
            orders.Columns.Add("OrderId", typeof(int));
            orders.Columns.Add("Customer", typeof(string));
            orders.Columns.Add("OrderDate", typeof(string));
            orders.Columns.Add("Amount", typeof(decimal));
            DataTable lines = data.Tables.Add("Lines");
            lines.Columns.Add("OrderId", typeof(int));
            lines.Columns.Add("Product", typeof(string));
            lines.Columns.Add("Quantity", typeof(int));
            lines.Columns.Add("Price", typeof(decimal));
            string[] customers = { "Arman", "Behrouz", "Caspian", "Dena", "Elham", "Farhad" };
            string[] products = { "Tea", "Saffron", "Pistachio", "Carpet" };
            for (int order = 1; order <= 12; order++)
            {
                decimal amount = 0;
                for (int line = 1; line <= 1 + order % 3; line++)
                {
                    int quantity = line + order % 4;
                    decimal price = 1000 * (line + order);
                    lines.Rows.Add(order, products[(order + line) % products.Length], quantity, price);
                    amount += quantity * price;
                }
                orders.Rows.Add(order, customers[order % customers.Length], "2026/12/" + order.ToString("00"), amount);
            }
            data.Relations.Add("OrderLines", orders.Columns["OrderId"], lines.Columns["OrderId"]);
            return data;
        }

        private void SetUpGrid(DataGridView grid, string name, DataSet data, string member, Rectangle bounds)
        {
            grid.Name = name;
            grid.Bounds = bounds;
            grid.AllowUserToAddRows = false;
            grid.DataSource = data;
            grid.DataMember = member;
            Controls.Add(grid);
        }

        private void SetUpPanel(Panel panel, string name, Rectangle bounds, params string[] controls)
        {
            panel.Name = name;
            panel.Bounds = bounds;
            panel.BorderStyle = BorderStyle.FixedSingle;
            for (int i = 0; i < controls.Length; i += 4)
            {
                int x = 490 - (i / 4) * 290;
                panel.Controls.Add(new Label { Name = controls[i], Text = controls[i + 1], Bounds = new Rectangle(x, 20, 100, 23) });
                panel.Controls.Add(new TextBox { Name = controls[i + 2], Text = controls[i + 3], Bounds = new Rectangle(x - 180, 20, 170, 23) });
            }
            Controls.Add(panel);
        }

        private void AddButton(string name, string text, int x, EventHandler click)
        {
            Button button = new Button { Name = name, Text = text, Bounds = new Rectangle(x, 8, 120, 26) };
            button.Click += click;
            Controls.Add(button);
        }

        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            // The report walks the grids from its own thread; under Mono a grid may be painted
            // meanwhile and throw. Such an error is written out and the program goes on.
            Application.ThreadException += (sender, e) => Console.Error.WriteLine(e.Exception);
            Application.Run(new HostForm());
        }
    }
}
