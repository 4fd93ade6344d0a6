/*
 * Base of the list dialogs: a subclass constructor sets ListSQL. The Load handler opens the local
 * database, lets AddListParameters bind query parameters, then fills table "LIST" into the
 * read-only grid. The Seç button and a double-click on the grid both run btnSelect_Click, which
 * hands the current row to SelectRow and closes. Kapat closes without calling SelectRow, so the
 * values the subclass hands back stay as its constructor reset them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace GalsaNex
{
    /// <summary>
    /// The list dialogs' common form: lists the rows of ListSQL from the local database. Selecting
    /// a row and pressing "Seç" (or double-clicking the row) hands the row to SelectRow and closes
    /// the dialog.
    /// </summary>
    public abstract class frmListDialog : Form
    {
        private DataGrid grdList;
        private Button btnSelect;
        private Button btnClose;
        protected String ListSQL;
        SqlCeConnection aConn;
        SqlCeDataAdapter aAdapter;
        DataSet aDataSet;

        public frmListDialog()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.grdList = new System.Windows.Forms.DataGrid();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // grdList
            // 
            this.grdList.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.grdList.Location = new System.Drawing.Point(0, 0);
            this.grdList.Name = "grdList";
            this.grdList.ReadOnly = true;
            this.grdList.Size = new System.Drawing.Size(240, 265);
            this.grdList.TabIndex = 0;
            this.grdList.DoubleClick += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnSelect.Location = new System.Drawing.Point(4, 269);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(60, 20);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "Seç";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnClose.Location = new System.Drawing.Point(176, 269);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(60, 20);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Kapat";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmListDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.grdList);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnClose);
            this.Name = "frmListDialog";
            this.Load += new System.EventHandler(this.frmListDialog_Load);
            this.ResumeLayout(false);
        }

        private void frmListDialog_Load(object sender, EventArgs e)
        {
            aConn = new SqlCeConnection(global.ConnStr);
            try
            {
                aConn.Open();
                aDataSet = new DataSet();
                aAdapter = new SqlCeDataAdapter(ListSQL, aConn);
                AddListParameters(aAdapter.SelectCommand);
                aAdapter.Fill(aDataSet, "LIST");
                grdList.DataSource = aDataSet.Tables["LIST"];
            }
            catch (Exception ex)
            {
                // Any failure opening or querying shows the full exception text followed by this
                // fixed suffix, and the grid stays empty.
                MessageBox.Show(ex + " : Veritabanında Sorgulama Gerçekleştirilemedi.");
            }
        }

        protected virtual void AddListParameters(SqlCeCommand aCommand)
        {
        }

        protected abstract void SelectRow(DataRow aRow);

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // CurrentRowIndex is -1 on an empty grid, and aDataSet stays null when opening failed,
            // so in those cases nothing is selected and the dialog stays open.
            if ((aDataSet != null) && (grdList.CurrentRowIndex > -1) && (grdList.CurrentRowIndex < aDataSet.Tables["LIST"].Rows.Count))
            {
                SelectRow(aDataSet.Tables["LIST"].Rows[grdList.CurrentRowIndex]);
                this.Close();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
