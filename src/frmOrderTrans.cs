/*
 * Order-entry form that builds a customer's order lines in an in-memory ORDERTRANS table and saves
 * them to a local SQL Server CE database, optionally copying them to a Firebird server. On load,
 * OrderNo decides whether an existing order is reopened; the table is filled and bound to the
 * grid. Customer and stock lookups fill the edit boxes and the Curr* fields, which
 * FillGridStockValue turns into a priced row before OrderAmountCalculation refreshes the totals
 * tab. Saving inserts rows that have no ID and updates the rest in one local transaction, deletes
 * rows removed in the grid, may send the order to the server, and then resets the form for a new
 * order. Most local queries share one connection and one command, and each method clears that
 * command's parameters after use.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using SqlServerCE = System.Data.SqlServerCe;
using Firebird = FirebirdSql.Data.FirebirdClient;

namespace GalsaNex
{
    public partial class frmOrderTrans : Form
    {
        #region New Decler
        /// <summary>
        /// Local database connection opened in Load and shared by every local query in the form,
        /// including the separate command in CheckCustomerRecord.
        /// </summary>
        SqlServerCE.SqlCeConnection aConn;
        /// <summary>
        /// Set only while SaveOrderTrans writes rows. The save button's error handler disposes it.
        /// </summary>
        SqlServerCE.SqlCeTransaction aTrans;
        /// <summary>
        /// Shared reader for aCommand. Each method closes it after reading, and the save error
        /// handler closes it if a failure left it open.
        /// </summary>
        SqlServerCE.SqlCeDataReader aReader;
        /// <summary>
        /// Shared command. Methods set CommandText and add named parameters, then call
        /// Parameters.Clear so leftover values do not reach the next query.
        /// </summary>
        SqlServerCE.SqlCeCommand aCommand;
        SqlServerCE.SqlCeDataAdapter aAdapter;
        /// <summary>
        /// Holds the single ORDERTRANS table that backs the grid and every total and save loop.
        /// </summary>
        DataSet aDataSet;
        BindingSource aBind;
        DataRow aRow;
        DataColumn aColumn;
        /// <summary>
        /// Public and left null unless Load calls PrepareFBConnection, which happens when
        /// global.WorkKind is 1.
        /// </summary>
        public Firebird.FbConnection aFBConnection;
        /// <summary>
        /// Null until PrepareFBConnection finds a database path. SaveOrderTrans uses its presence
        /// to decide whether to send the order to the server.
        /// </summary>
        Firebird.FbCommand aFBCommand;
        Firebird.FbDataReader aFBDataReader;
        Firebird.FbTransaction aFBTransaction;
        /// <summary>
        /// Running totals that OrderAmountCalculation rebuilds from zero each time it runs.
        /// DistanceAmount is the sum of net amounts after discount and before tax.
        /// </summary>
        double TotalPiece;
        double DistanceAmount;
        double DiscountAmount;
        double TalentAmount;
        double GeneralTotal;
        /// <summary>
        /// Stock picked by the last stock, package or row lookup. FillGridStockValue copies it into
        /// a grid row, so it must be set before a row is added.
        /// </summary>
        string CurrStockCode;
        string CurrStockName;
        /// <summary>
        /// The customer's STOCKSALEPRICENO, read by SearchCustomer. GetSalePriceNo turns it into
        /// the SALEPRICE column suffix.
        /// </summary>
        string CurrSalePriceNo;
        /// <summary>
        /// Time stamp written with every row. A new order takes the save time, and a reopened order
        /// keeps the time read from its first row.
        /// </summary>
        string TransTime;
        /// <summary>
        /// Set by the caller before showing the form to reopen an order. Null, empty or a single
        /// space opens a blank order instead.
        /// </summary>
        public string OrderNo;
        double CurrStockTalentProp;
        /// <summary>
        /// True while the form edits an order that already exists. It chooses both the load query
        /// and whether saving creates a new order number.
        /// </summary>
        bool IsOldRecord;
        /// <summary>
        /// Written as ordercounter on every row. Only a new order recomputes it, so for a reopened
        /// order it keeps whatever value the caller or an earlier save left.
        /// </summary>
        public int MaxOrderNo;
        /// <summary>
        /// Index of the grid row loaded for editing. A value of -1 means the next press of the V
        /// button adds a new row.
        /// </summary>
        private int aRowNo;
        #endregion

        /// <summary>
        /// IDs of stored rows removed from the grid. DeleteRemovedRecord deletes them from the
        /// local table after the next save commits.
        /// </summary>
        List<string> DeleteRecList = new List<string>();
        string InsertSQL = "insert into ordertrans(presentcode, presenttitle, transdate, transtime, orderno, ordercounter, barcode, stockcode, stockname, piece, price, amount, discountprop, discountamount, netamount, talentprop, talentamount, generalnetamount, totalamount, totaldiscount, totaltalent, totalnetamount, cashpayment, slippayment, presentpayment, docpayment, stockcolor, writeuser, updateuser) values (@presentcode, @presenttitle, @transdate, @transtime, @orderno, @ordercounter, @barcode, @stockcode, @stockname, @piece, @price, @amount, @discountprop, @discountamount, @netamount, @talentprop, @talentamount, @generalnetamount, @totalamount, @totaldiscount, @totaltalent, @totalnetamount, @cashpayment, @slippayment, @presentpayment, @docpayment, @stockcolor, @writeuser, @updateuser)";
        /// <summary>
        /// Leaves writeuser unchanged, so the user who first wrote a row stays recorded when
        /// someone else updates it.
        /// </summary>
        string UpdateSQL = "update ordertrans set presentcode=@presentcode, presenttitle=@presenttitle, transdate=@transdate, transtime=@transtime, orderno=@orderno, ordercounter=@ordercounter, barcode=@barcode, stockcode=@stockcode, stockname=@stockname, piece=@piece, price=@price, amount=@amount, discountprop=@discountprop, discountamount=@discountamount, netamount=@netamount, talentprop=@talentprop, talentamount=@talentamount, generalnetamount=@generalnetamount, stockcolor=@stockcolor, totalamount=@totalamount, totaldiscount=@totaldiscount, totaltalent=@totaltalent, totalnetamount=@totalnetamount, cashpayment=@cashpayment, slippayment=@slippayment, presentpayment=@presentpayment, docpayment=@docpayment, updateuser=@updateuser where id=@id";

        public frmOrderTrans()
        {
            InitializeComponent();
        }

        #region New Functions
        private void frmOrderTrans_Load(object sender, EventArgs e)
        {
            // An order number counts only when it is not null, not empty and not a single space. A
            // reopened order is the only case that loads existing rows and header values.
            if ((OrderNo != "") && (OrderNo != null) && (OrderNo != " "))
            {
                IsOldRecord = true;
            }
            else
            {
                IsOldRecord = false;
            }

            // If opening fails, only a message is shown and Load continues with the same
            // connection object.
            aConn = new SqlServerCE.SqlCeConnection(global.ConnStr);
            try
            {
                aConn.Open();
            }
            catch
            {
                MessageBox.Show("Veritabanı Bağlantısı Kurulamadı, Lütfen Ayarlarınızı Kontrol Ediniz.");
            }
            aCommand = new SqlServerCE.SqlCeCommand();
            aCommand.Connection = aConn;

            aDataSet = new DataSet();
            // The query text depends on IsOldRecord, which must be set first. For a reopened order
            // the @orderno parameter is added to the adapter's own select command, not to
            // aCommand.
            aAdapter = new SqlServerCE.SqlCeDataAdapter(GetOrderTransSQL(), aConn);
            if (IsOldRecord)
            {
                aAdapter.SelectCommand.Parameters.AddWithValue("@orderno", OrderNo);
            }
            // Fill creates the ORDERTRANS columns even when no row matches. That lets the grid,
            // SetGridColumns and new rows use them for a blank order.
            aAdapter.Fill(aDataSet, "ORDERTRANS");
            aBind = new BindingSource();
            aBind.DataSource = aDataSet;
            aBind.DataMember = "ORDERTRANS";
            grdStocks.DataSource = aBind;

            // Must run after Fill, because the column styles map to columns that Fill created.
            SetGridColumns();

            if (IsOldRecord == false)
            {
                dtpTransDate.Value = System.DateTime.Now;
            }
            // Starts in add mode, so the first V press appends a row.
            aRowNo = -1;
            // Index 0 is the product search and index 1 the package search. Both the barcode Enter
            // handler and the list button branch on this index.
            cmbStockSearchType.SelectedIndex = 0;

            if (IsOldRecord == true)
            {
                // Reads the header from row 0. It therefore needs the reopened order to have at
                // least one row.
                FillOrderMasterValue();
            }
            // The Firebird connection is prepared only in this work mode. Otherwise aFBCommand
            // stays null and saving never contacts the server.
            if (global.WorkKind == 1)
            {
                PrepareFBConnection();
            }
            txtCode.Focus();
        }

        /// <summary>
        /// Header fields such as customer, date, time and payments are repeated on every row, so
        /// the first row stands for the whole order.
        /// </summary>
        private void FillOrderMasterValue()
        {
            txtCode.Text = aDataSet.Tables["ORDERTRANS"].Rows[0]["PRESENTCODE"].ToString();
            txtTitle.Text = aDataSet.Tables["ORDERTRANS"].Rows[0]["PRESENTTITLE"].ToString();
            // Looks the customer up again so CurrSalePriceNo is set. Stock lookups made while
            // editing then use that customer's price column.
            SearchCustomer("CODE", txtCode.Text);
            string TransDateStr = aDataSet.Tables["ORDERTRANS"].Rows[0]["TRANSDATE"].ToString();
            if ((TransDateStr != "") && (TransDateStr != null) && (TransDateStr != " "))
            {
                // Converts the stored text with the device culture. Empty, null or single-space
                // text leaves the picker at its current value.
                dtpTransDate.Value = Convert.ToDateTime(TransDateStr);
            }
            txtCashPayment.Text = aDataSet.Tables["ORDERTRANS"].Rows[0]["CASHPAYMENT"].ToString();
            txtSlipPayment.Text = aDataSet.Tables["ORDERTRANS"].Rows[0]["SLIPPAYMENT"].ToString();
            txtPresentPayment.Text = aDataSet.Tables["ORDERTRANS"].Rows[0]["PRESENTPAYMENT"].ToString();
            txtDocPayment.Text = aDataSet.Tables["ORDERTRANS"].Rows[0]["DOCPAYMENT"].ToString();

            TransTime = aDataSet.Tables["ORDERTRANS"].Rows[0]["TRANSTIME"].ToString();
            // The recalculation ends by copying the grand total into the cash field, so the
            // CASHPAYMENT value read above is replaced.
            OrderAmountCalculation();
        }

        private string GetOrderTransSQL()
        {
            string SQL;
            SQL = "SELECT presentcode, presenttitle, transdate, transtime, STOCKCODE, STOCKNAME, PIECE, PRICE, AMOUNT, DISCOUNTPROP, DISCOUNTAMOUNT, NETAMOUNT, TALENTPROP, TALENTAMOUNT, GENERALNETAMOUNT, STOCKCOLOR, BARCODE, CASHPAYMENT, SLIPPAYMENT, PRESENTPAYMENT, DOCPAYMENT, ID, WRITEUSER, UPDATEUSER FROM ORDERTRANS ";
            if (IsOldRecord == false)
            {
                // A new order asks for id 0, which loads the table's columns. Unless a row with
                // that id exists, the table starts empty.
                SQL = SQL + "where id=0 ";
            }
            else
                SQL = SQL + "where orderno=@orderno";
            return SQL;
        }

        private int GetMaxorderno()
        {
            // COALESCE makes an empty table return 0, so the first new order gets counter 1.
            aCommand.CommandText = "SELECT COALESCE(MAX(ORDERCOUNTER), 0) as ORDERCOUNTER FROM ORDERTRANS";
            aReader = aCommand.ExecuteReader();
            aReader.Read();
            // The counter is read as text and converted, so a non-numeric value would throw here.
            int ReturnValue = Convert.ToInt32(aReader["ORDERCOUNTER"].ToString());
            aReader.Close();
            return ReturnValue;
        }

        private void SearchStock(string AFieldName, string AFieldValue)
        {
            string Condition;
            // Runs when either the barcode box or the stock code chosen from a list is non-empty.
            // Otherwise it only asks for a barcode.
            if (!(IsEmptyStrValue(txtBarcode.Text)) || !(IsEmptyStrValue(global.CurrStockCode)))
            {
                // The field name is joined into the SQL text, so callers pass a fixed column name.
                // The value is matched anywhere in the field through LIKE with % on both sides.
                Condition = "WHERE " + AFieldName + " LIKE @value";
                aCommand.Parameters.AddWithValue("@value", "%" + AFieldValue + "%");
                aCommand.CommandText = "SELECT COUNT(ID) as ID FROM STOCKCARD " + Condition;
                aReader = aCommand.ExecuteReader();
                aReader.Read();
                // The count query runs first so the missing-stock case can show a message. If
                // several stocks match, the second query reads only the first row returned.
                if (aReader["ID"].ToString() != "0")
                {
                    aReader.Close();
                    aCommand.CommandText = "SELECT BARCODE, STOCKCODE, STOCKNAME, TAKEPRICE1, TAKEPRICE2, TAKEPRICE3, TAKEPRICE4, TAKEPRICE5, SALEPRICE1, SALEPRICE2, SALEPRICE3, SALEPRICE4, SALEPRICE5, PICTUREFILE, TALENTPROP FROM STOCKCARD " + Condition;
                    aReader = aCommand.ExecuteReader();
                    aReader.Read();
                    txtBarcode.Text = aReader["BARCODE"].ToString();
                    // Picks the price column for the current customer. For example,
                    // STOCKSALEPRICENO "2" reads SALEPRICE3, and no price number reads SALEPRICE1.
                    txtSalePrice.Text = aReader["SALEPRICE" + GetSalePriceNo()].ToString();
                    // A found stock always starts at quantity 1, replacing any quantity typed
                    // before the lookup.
                    txtPiece.Text = "1";
                    CurrStockCode = aReader["STOCKCODE"].ToString();
                    CurrStockName = aReader["STOCKNAME"].ToString();
                    // The tax rate is converted from text and throws if the column is empty.
                    CurrStockTalentProp = Convert.ToDouble(aReader["TALENTPROP"].ToString());
                    aReader.Close();
                }
                else
                {
                    aReader.Close();
                    MessageBox.Show("Girdiğiniz Barkod Değerine Uyan Stok Bulunamadı, Lütfen Sunucudan Transfer Yapınız.");
                }
                // Runs on both the found and not-found paths, so the next query does not see
                // @value again.
                aCommand.Parameters.Clear();
            }
            else
            {
                MessageBox.Show("Barkod Değeri Girmelisiniz.");
            }
        }

        /// <summary>
        /// Passing -1 appends a new row. Any other index overwrites that row in place and keeps its
        /// ID, so saving updates it instead of inserting it.
        /// </summary>
        private void FillGridStockValue(int CurrRowNo)
        {
            double AmountValue;
            double DiscountValue;
            double NetAmount;
            double TalentAmount;

            // All three checks return before a row is created or touched, so a rejected entry
            // leaves the table and totals unchanged.
            if (IsEmptyStrValue(CurrStockCode))
            {
                MessageBox.Show("Ürün Seçmediniz, Lütfen Ürün Seçiniz.");
                return;
            }
            if (IsEmptyStrValue(txtPiece.Text))
            {
                MessageBox.Show("Geçersiz Ürün Miktarı, Lütfen Ürün Miktarını Kontrol Ediniz.");
                txtPiece.Focus();
                return;
            }
            if (IsEmptyStrValue(txtSalePrice.Text))
            {
                MessageBox.Show("Geçersiz Ürün Fiyatı Girdiniz, Lütfen Ürün Fiyatını Kontrol Ediniz.");
                return;
            }

            if (CurrRowNo == -1)
            {
                aRow = aDataSet.Tables["ORDERTRANS"].NewRow();
            }
            else
            {
                aRow = aDataSet.Tables["ORDERTRANS"].Rows[CurrRowNo];
            }

            aRow["STOCKCODE"] = CurrStockCode;
            aRow["STOCKNAME"] = CurrStockName;
            aRow["PIECE"] = txtPiece.Text;
            aRow["PRICE"] = txtSalePrice.Text;
            // For example, price 12.5 and quantity 4 give amount 50. A discount of 10 then gives 5
            // off and a net of 45, and a tax rate of 18 gives 8.1 tax and a general net of 53.1.
            AmountValue = Convert.ToDouble(txtSalePrice.Text) * Convert.ToDouble(txtPiece.Text);
            if (txtDiscountProp.Text != "")
            {
                aRow["DISCOUNTPROP"] = txtDiscountProp.Text;
                DiscountValue = AmountValue * Convert.ToDouble(txtDiscountProp.Text) / 100;
                NetAmount = AmountValue - DiscountValue;
                aRow["DISCOUNTAMOUNT"] = DiscountValue;
                aRow["NETAMOUNT"] = NetAmount;
            }
            else
            {
                aRow["DISCOUNTPROP"] = 0;
                aRow["DISCOUNTAMOUNT"] = 0;
                aRow["NETAMOUNT"] = AmountValue;
                NetAmount = AmountValue;
            }
            aRow["AMOUNT"] = AmountValue;
            // A rate of zero or less stores zero tax, so GENERALNETAMOUNT equals the net amount.
            if (CurrStockTalentProp > 0)
            {
                TalentAmount = NetAmount * CurrStockTalentProp / 100;
            }
            else
                TalentAmount = 0;

            aRow["TALENTPROP"] = CurrStockTalentProp;
            aRow["TALENTAMOUNT"] = TalentAmount;
            aRow["GENERALNETAMOUNT"] = NetAmount + TalentAmount;

            aRow["BARCODE"] = txtBarcode.Text;

            if (CurrRowNo == -1)
            {
                aDataSet.Tables["ORDERTRANS"].Rows.Add(aRow);
            }
            else
            {
                // Edited values are already written into the row. Accepting them only marks the
                // row unchanged; the ID column still decides insert or update when saving.
                aRow.AcceptChanges();
            }
            // Refreshes every total from the whole table after each add or edit.
            OrderAmountCalculation();
        }

        private void SearchCustomer(string AFieldName, string AFieldValue)
        {
            // The lookup runs only when exactly one customer matches the value exactly. The read
            // below then compares without case through UPPER.
            if (CheckCustomerRecord(AFieldName, AFieldValue))
            {
                // The field name is part of the SQL text. Callers pass CODE or TITLE.
                aCommand.CommandText = "SELECT CODE, TITLE, STOCKSALEPRICENO FROM PRESENT WHERE UPPER(" + AFieldName + ")=UPPER(@value)";
                aCommand.Parameters.AddWithValue("@value", AFieldValue);
                aReader = aCommand.ExecuteReader();
                aReader.Read();
                txtCode.Text = aReader["CODE"].ToString();
                txtTitle.Text = aReader["TITLE"].ToString();
                // Sets the price column used by later stock lookups for this customer.
                CurrSalePriceNo = aReader["STOCKSALEPRICENO"].ToString();

                // Moves the cursor to the barcode box, ready for the first stock after a customer
                // is chosen.
                txtBarcode.Focus();

                aReader.Close();
                aCommand.Parameters.Clear();
            }
            else
            {
                MessageBox.Show("Girdiğiniz Cari Kodu Geçersiz, Lütfen Kontrol Ediniz.");
                txtCode.Focus();
            }
        }

        private void SetGridColumns()
        {
            aDataSet.Tables["ORDERTRANS"].Columns["STOCKCODE"].ColumnName = "STOCKCODE";
            aDataSet.Tables["ORDERTRANS"].Columns["STOCKNAME"].ColumnName = "STOCKNAME";
            aDataSet.Tables["ORDERTRANS"].Columns["PIECE"].ColumnName = "PIECE";
            aDataSet.Tables["ORDERTRANS"].Columns["PRICE"].ColumnName = "PRICE";
            aDataSet.Tables["ORDERTRANS"].Columns["AMOUNT"].ColumnName = "AMOUNT";
            aDataSet.Tables["ORDERTRANS"].Columns["BARCODE"].ColumnName = "BARCODE";
            aDataSet.Tables["ORDERTRANS"].Columns["DISCOUNTPROP"].ColumnName = "DISCOUNTPROP";
            aDataSet.Tables["ORDERTRANS"].Columns["DISCOUNTAMOUNT"].ColumnName = "DISCOUNTAMOUNT";
            aDataSet.Tables["ORDERTRANS"].Columns["NETAMOUNT"].ColumnName = "NETAMOUNT";
            aDataSet.Tables["ORDERTRANS"].Columns["TALENTPROP"].ColumnName = "TALENTPROP";
            aDataSet.Tables["ORDERTRANS"].Columns["TALENTAMOUNT"].ColumnName = "TALENTAMOUNT";
            aDataSet.Tables["ORDERTRANS"].Columns["GENERALNETAMOUNT"].ColumnName = "GENERALNETAMOUNT";
            aDataSet.Tables["ORDERTRANS"].Columns["STOCKCOLOR"].ColumnName = "STOCKCOLOR";
            aDataSet.Tables["ORDERTRANS"].Columns["ID"].ColumnName = "ID";

            // Clears older styles so a repeated call does not add a second style for the same
            // table.
            grdStocks.TableStyles.Clear();

            DataGridTableStyle grdTableStyle = new DataGridTableStyle();
            // Must match the BindingSource DataMember, or the grid ignores this style. Only the
            // columns added to the style are shown.
            grdTableStyle.MappingName = "ORDERTRANS";

            DataGridColumnStyle TextColumn8 = new DataGridTextBoxColumn();
            TextColumn8.MappingName = "STOCKCODE";
            TextColumn8.HeaderText = "Stok Kodu";
            // A width of 0 keeps stock code, discount rate, barcode and ID in the style but
            // hidden, so the code can still read them from the row.
            TextColumn8.Width = 0;
            grdTableStyle.GridColumnStyles.Add(TextColumn8);
            DataGridColumnStyle TextColumn = new DataGridTextBoxColumn();
            TextColumn.MappingName = "STOCKNAME";
            TextColumn.HeaderText = "Stok Adı";
            TextColumn.Width = 80;
            grdTableStyle.GridColumnStyles.Add(TextColumn);
            DataGridColumnStyle TextColumn1 = new DataGridTextBoxColumn();
            TextColumn1.MappingName = "PIECE";
            TextColumn1.HeaderText = "Miktar";
            TextColumn1.Width = 40;
            grdTableStyle.GridColumnStyles.Add(TextColumn1);
            DataGridColumnStyle TextColumn2 = new DataGridTextBoxColumn();
            TextColumn2.MappingName = "PRICE";
            TextColumn2.HeaderText = "Fiyatı";
            TextColumn2.Width = 45;
            grdTableStyle.GridColumnStyles.Add(TextColumn2);
            DataGridColumnStyle TextColumn3 = new DataGridTextBoxColumn();
            TextColumn3.MappingName = "AMOUNT";
            TextColumn3.HeaderText = "Tutar";
            TextColumn3.Width = 45;
            grdTableStyle.GridColumnStyles.Add(TextColumn3);
            DataGridColumnStyle TextColumn4 = new DataGridTextBoxColumn();
            TextColumn4.MappingName = "DISCOUNTAMOUNT";
            TextColumn4.HeaderText = "İsk.Tutarı";
            TextColumn4.Width = 45;
            grdTableStyle.GridColumnStyles.Add(TextColumn4);
            DataGridColumnStyle TextColumn5 = new DataGridTextBoxColumn(); // Net Tutar
            TextColumn5.MappingName = "NETAMOUNT";
            TextColumn5.HeaderText = "Net Tutar";
            TextColumn5.Width = 60;
            grdTableStyle.GridColumnStyles.Add(TextColumn5);
            DataGridColumnStyle TextColumn6 = new DataGridTextBoxColumn();
            TextColumn6.MappingName = "DISCOUNTPROP";
            TextColumn6.HeaderText = "İsk.Or.";
            TextColumn6.Width = 0;
            grdTableStyle.GridColumnStyles.Add(TextColumn6);
            DataGridColumnStyle TextColumn9 = new DataGridTextBoxColumn();
            TextColumn9.MappingName = "TALENTPROP";
            TextColumn9.HeaderText = "Kdv Or.";
            TextColumn9.Width = 20;
            grdTableStyle.GridColumnStyles.Add(TextColumn9);
            DataGridColumnStyle TextColumn7 = new DataGridTextBoxColumn();
            TextColumn7.MappingName = "TALENTAMOUNT";
            TextColumn7.HeaderText = "Kdv Tutarı";
            TextColumn7.Width = 45;
            grdTableStyle.GridColumnStyles.Add(TextColumn7);
            DataGridColumnStyle TextColumn10 = new DataGridTextBoxColumn();
            TextColumn10.MappingName = "GENERALNETAMOUNT";
            TextColumn10.HeaderText = "Genel Toplam";
            TextColumn10.Width = 60;
            grdTableStyle.GridColumnStyles.Add(TextColumn10);
            DataGridColumnStyle TextColumn11 = new DataGridTextBoxColumn();
            TextColumn11.MappingName = "STOCKCOLOR";
            TextColumn11.HeaderText = "Ürün Rengi";
            TextColumn11.Width = 60;
            grdTableStyle.GridColumnStyles.Add(TextColumn11);
            DataGridColumnStyle TextColumn12 = new DataGridTextBoxColumn();
            TextColumn12.MappingName = "BARCODE";
            TextColumn12.HeaderText = "Barkod";
            TextColumn12.Width = 0;
            grdTableStyle.GridColumnStyles.Add(TextColumn12);
            DataGridColumnStyle TextColumn13 = new DataGridTextBoxColumn();
            TextColumn13.MappingName = "ID";
            TextColumn13.HeaderText = "ID";
            TextColumn13.Width = 0;
            grdTableStyle.GridColumnStyles.Add(TextColumn13);

            grdStocks.TableStyles.Add(grdTableStyle);
        }
        #endregion

        #region Event Functions
        private void button3_Click(object sender, EventArgs e) // Load The Row
        {
            LoadCurrentRowValue();
        }

        private void LoadCurrentRowValue()
        {
            // Remembers the row index so the next V press overwrites this row through
            // FillGridStockValue instead of adding one.
            aRowNo = GetRowNo();
            if (aRowNo > -1)
            {
                txtPiece.Text = aDataSet.Tables["ORDERTRANS"].Rows[aRowNo]["PIECE"].ToString();
                txtSalePrice.Text = aDataSet.Tables["ORDERTRANS"].Rows[aRowNo]["PRICE"].ToString();
                
                CurrStockCode=aDataSet.Tables["ORDERTRANS"].Rows[aRowNo]["STOCKCODE"].ToString();
                CurrStockName = aDataSet.Tables["ORDERTRANS"].Rows[aRowNo]["STOCKNAME"].ToString();
                // Restores the row's tax rate into the field used for the next calculation. An
                // empty TALENTPROP cell would make this conversion throw.
                CurrStockTalentProp = Convert.ToDouble(aDataSet.Tables["ORDERTRANS"].Rows[aRowNo]["TALENTPROP"].ToString());
                txtBarcode.Text = aDataSet.Tables["ORDERTRANS"].Rows[aRowNo]["BARCODE"].ToString();
                // Loads the stored discount rate, which is 0 for rows entered without a discount,
                // so saving the row again keeps the same discount.
                txtDiscountProp.Text = aDataSet.Tables["ORDERTRANS"].Rows[aRowNo]["DISCOUNTPROP"].ToString();
            }
        }

        private void button6_Click(object sender, EventArgs e) // Delete Row
        {
            DeleteCurrentRow();
        }

        private void DeleteCurrentRow()
        {
            int CurrRowNo = GetRowNo();
            if (CurrRowNo > -1)
            {
                if (MessageBox.Show("Aktif Satır Silinecektir, Emin misiniz?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // Only rows that already have a database ID are queued. A row added in this
                    // session has an empty ID and just disappears from the table.
                    string aID = aDataSet.Tables["ORDERTRANS"].Rows[grdStocks.CurrentRowIndex]["ID"].ToString();
                    if (!IsEmptyStrValue(aID))
                    {
                        DeleteRecList.Add(aID);
                    }

                    // Delete followed by AcceptChanges removes the row from the table completely,
                    // so later save loops and totals never see it.
                    aDataSet.Tables["ORDERTRANS"].Rows[grdStocks.CurrentRowIndex].Delete();
                    aDataSet.Tables["ORDERTRANS"].AcceptChanges();
                    OrderAmountCalculation();
                }
            }
        }

        private void button8_Click(object sender, EventArgs e) // Get Stock Color Value
        {
            if (GetRowNo() > -1)
            {
                // This local variable hides the field of the same name, so picking a color does
                // not change the stock chosen for the next row.
                string CurrStockCode = aDataSet.Tables["ORDERTRANS"].Rows[grdStocks.CurrentRowIndex]["STOCKCODE"].ToString();
                if (CurrStockCode != "")
                {
                    frmSelectProductColors aForm = new frmSelectProductColors();
                    aForm.CurrentStockCode = CurrStockCode;
                    aForm.ShowDialog();

                    // Reads the color the dialog left in global.CurrProductColor. An empty value
                    // leaves the row's color unchanged.
                    if (global.CurrProductColor != "")
                    {
                        aDataSet.Tables["ORDERTRANS"].Rows[grdStocks.CurrentRowIndex]["STOCKCOLOR"] = global.CurrProductColor;
                    }
                }
                else
                    MessageBox.Show("Stok Kodu Geçersiz, Lütfen Kontrol Edin.");
            }
        }

        /// <summary>
        /// Besides the edit boxes, it resets the shared global selections, so the next list dialog
        /// does not bring back a customer, stock, color or package from this order.
        /// </summary>
        private void ClearEdits()
        {
            txtCode.Text = "";
            txtTitle.Text = "";
            txtBarcode.Text = "";
            txtPiece.Text = "";
            txtSalePrice.Text = "";
            txtDiscountProp.Text = "";
            txtTotalPiece.Text = "";
            txtDistanceAmount.Text = "";
            txtDiscountAmount.Text = "";
            txtTalentAmount.Text = "";
            txtGeneralTotal.Text = "";

            txtCashPayment.Text = "";
            txtSlipPayment.Text = "";
            txtPresentPayment.Text = "";
            txtDocPayment.Text = "";

            global.CurrStockCode = "";
            global.CurrProductColor = "";
            global.CurrPackageCode = "";
            global.CurrPresentCode = "";
            global.CurrPresentTitle = "";
        }

        private void button9_Click(object sender, EventArgs e) // Close Form
        {
            this.Close();
        }

        private void txtTitle_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                // Unlike the code box, an empty title still runs the lookup, and
                // CheckCustomerRecord then rejects it with the invalid-code message.
                SearchCustomer("TITLE", txtTitle.Text);
            }
        }

        private void button1_Click(object sender, EventArgs e) // Select Stock From Product List
        {
            ExecProductListOrganization();
        }

        private void ExecProductListOrganization()
        {
            if (cmbStockSearchType.SelectedIndex == 0)
            {
                frmStockList aForm = new frmStockList();
                aForm.ShowDialog();

                // A barcode from the list takes priority. The stock code is used only when the
                // list returned no barcode.
                if (global.CurrBarcode != "")
                {
                    txtBarcode.Text = global.CurrBarcode;
                    SearchStock("BARCODE", txtBarcode.Text);
                }
                else
                {
                    if (global.CurrStockCode != "")
                    {
                        // Passes the check at the start of SearchStock through
                        // global.CurrStockCode, even when the barcode box is empty.
                        SearchStock("STOCKCODE", global.CurrStockCode);
                    }
                }
            }
            else
            {
                frmPackageList aForm = new frmPackageList();
                aForm.ShowDialog();
                // Any package code returned by the dialog adds all of that package's lines at once
                // through SearchPackage.
                if (IsEmptyStrValue(global.CurrPackageCode) == false)
                {
                    SearchPackage("PACKAGECODE", global.CurrPackageCode);
                }
            }
        }

        private void button4_Click(object sender, EventArgs e) // Select Customer From Customer List
        {
            frmCustomerList aForm = new frmCustomerList();
            aForm.ShowDialog();
            // An empty code means the dialog ended without a choice, and the current customer
            // stays.
            if (global.CurrPresentCode != "")
            {
                txtCode.Text = global.CurrPresentCode;
                SearchCustomer("CODE", txtCode.Text);
            }
        }

        private void button2_Click(object sender, EventArgs e) // Add New Row Or Change Unit Value
        {
            // Adds or overwrites a row depending on aRowNo.
            FillGridStockValue(aRowNo);
            // Reset even when FillGridStockValue rejected the input, so the next press adds a new
            // row.
            aRowNo = -1;
        }

        private int GetRowNo()
        {
            int RowNo = -1;
            // The grid's row counts only when the table holds it: an empty grid may report row 0.
            if (grdStocks.CurrentRowIndex < aDataSet.Tables["ORDERTRANS"].Rows.Count)
                RowNo = grdStocks.CurrentRowIndex;
            // A CurrentRowIndex of -1 passes the check above and is returned unchanged, which
            // callers also treat as no row.
            return RowNo;
        }
        
        private void OrderAmountCalculation()
        {
            TotalPiece = 0;
            DistanceAmount = 0;
            DiscountAmount = 0;
            TalentAmount = 0;
            GeneralTotal = 0;
            // The count is taken after any deleted rows have been removed, so every index below it
            // points to a live row.
            int aCount=aDataSet.Tables["ORDERTRANS"].Rows.Count;
            for (int i = 0; i < aCount; i++)
            {
                // CheckDoubleValue turns empty cells into 0. A cell holding non-numeric text would
                // still throw.
                TotalPiece = TotalPiece + CheckDoubleValue(aDataSet.Tables["ORDERTRANS"].Rows[i]["PIECE"].ToString());
                DistanceAmount = DistanceAmount + CheckDoubleValue(aDataSet.Tables["ORDERTRANS"].Rows[i]["NETAMOUNT"].ToString());
                DiscountAmount = DiscountAmount + CheckDoubleValue(aDataSet.Tables["ORDERTRANS"].Rows[i]["DISCOUNTAMOUNT"].ToString());
                TalentAmount = TalentAmount + CheckDoubleValue(aDataSet.Tables["ORDERTRANS"].Rows[i]["TALENTAMOUNT"].ToString());
                GeneralTotal = GeneralTotal + CheckDoubleValue(aDataSet.Tables["ORDERTRANS"].Rows[i]["GENERALNETAMOUNT"].ToString());
            }

            txtTotalPiece.Text = TotalPiece.ToString();
            txtDistanceAmount.Text = DistanceAmount.ToString();
            txtDiscountAmount.Text = DiscountAmount.ToString();
            txtTalentAmount.Text = TalentAmount.ToString();
            txtGeneralTotal.Text = GeneralTotal.ToString();

            // The cash payment is reset to the grand total after every change. Slip, customer
            // account and document payments are left as typed.
            txtCashPayment.Text = GeneralTotal.ToString();
        }

        private void button5_Click(object sender, EventArgs e)
        {
            if (txtPiece.Text != "")
            {
                // Adds one to the typed quantity. Text that is not a number throws here.
                txtPiece.Text = Convert.ToString(Convert.ToDouble(txtPiece.Text) + 1);
            }
        }

        private void button10_Click(object sender, EventArgs e)
        {
            // Lowers the quantity only while it is above 1, so the minus button never takes it
            // below 1. Values at or below 1 stay as they are.
            if (txtPiece.Text != "")
                if (Convert.ToDouble(txtPiece.Text) > 1)
                {
                    txtPiece.Text = Convert.ToString(Convert.ToDouble(txtPiece.Text) - 1);
                }
        }

        private void txtCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (txtCode.Text != "")
                {
                    SearchCustomer("CODE", txtCode.Text);
                }
            }
        }

        private void txtBarcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                if (txtBarcode.Text != "")
                {
                    // Any index other than 0 or 1, including -1, ignores the Enter key.
                    switch (cmbStockSearchType.SelectedIndex)
                    {
                        case 0: // Product
                            SearchStock("BARCODE", txtBarcode.Text);
                            break;
                        case 1: // Package
                            SearchPackage("BARCODE", txtBarcode.Text);
                            break;
                    }
                }
            }
        }

        private void button7_Click(object sender, EventArgs e) // Save Changes On Orders
        {
            try
            {
                CheckNumericValue();
                SaveOrderTrans();
                txtCode.Focus();
            }
            catch (Exception E)
            {
                // The message contains the whole exception text. The cleanup that follows leaves
                // the shared objects ready for another save attempt.
                MessageBox.Show("Aşağıdaki Hata Nedeniyle Kayıt Yapılamadı : " + E);
                aCommand.Parameters.Clear();
                if (aReader != null)
                    aReader.Close();
                if (aFBCommand != null)
                    aFBCommand.Parameters.Clear();
                if (aFBDataReader != null)
                    aFBDataReader.Close();
                // Disposing a transaction that is still pending rolls it back. A committed one is
                // left as it is.
                if (aTrans != null)
                    aTrans.Dispose();
                if (aFBTransaction != null)
                    aFBTransaction.Dispose();
                // Detaches the disposed transaction so later commands on aCommand run outside it.
                aCommand.Transaction = null;
            }
        }

        private void SaveOrderTrans()
        {
            int RowCount = -1;
            string ID;
            string CurrTransTime = System.DateTime.Now.ToLongTimeString();
            // The customer code must match exactly one PRESENT row. Otherwise nothing is written
            // and only a message is shown.
            if (CheckCustomerRecord("CODE", txtCode.Text))
            {
                RowCount = aDataSet.Tables["ORDERTRANS"].Rows.Count;
                // An order with no rows writes nothing and shows no message.
                if (RowCount > 0)
                {
                    if (IsOldRecord == false)
                    {
                        MaxOrderNo = GetMaxorderno() + 1;
                        OrderNo = Convert.ToString(MaxOrderNo);
                        // Pads with zeros to seven digits before the prefix. For example, a
                        // highest counter of 41 gives 42, then "0000042", then "MB0000042".
                        // Numbers longer than seven digits are not padded.
                        for (int i = OrderNo.Length; i < 7; i++)
                        {
                            OrderNo = "0" + OrderNo;
                        }
                        OrderNo = "MB" + OrderNo;
                        TransTime = CurrTransTime;
                    }

                    // Every insert and update below runs in this one transaction. A failure leaves
                    // it pending, and the error handler's Dispose discards it.
                    aTrans = aConn.BeginTransaction();
                    aCommand.Transaction = aTrans;
                    for (int i = 0; i < RowCount; i++)
                    {
                        ID = aDataSet.Tables["ORDERTRANS"].Rows[i]["ID"].ToString();
                        // A row with an empty ID has never been saved, so it is inserted and
                        // stamped with the current user as writer. Other rows are updated by ID.
                        if (IsEmptyStrValue(ID))
                        {
                            aCommand.CommandText = InsertSQL;
                            aCommand.Parameters.AddWithValue("@writeuser", global.CurrentUser);
                            aCommand.Parameters.AddWithValue("@updateuser", "");
                        }
                        else
                        {
                            aCommand.CommandText = UpdateSQL;
                            aCommand.Parameters.AddWithValue("@id", ID);
                            aCommand.Parameters.AddWithValue("@updateuser", global.CurrentUser);
                        }

                        aCommand.Parameters.AddWithValue("@presentcode", txtCode.Text);
                        aCommand.Parameters.AddWithValue("@presenttitle", txtTitle.Text);
                        // The date is stored as the picker's displayed text, so its format follows
                        // the device's short date setting.
                        aCommand.Parameters.AddWithValue("@transdate", dtpTransDate.Text);
                        aCommand.Parameters.AddWithValue("@transtime", TransTime);
                        aCommand.Parameters.AddWithValue("@orderno", OrderNo);
                        aCommand.Parameters.AddWithValue("@ordercounter", MaxOrderNo);
                        aCommand.Parameters.AddWithValue("@barcode", aDataSet.Tables["ORDERTRANS"].Rows[i]["BARCODE"].ToString());
                        aCommand.Parameters.AddWithValue("@stockcode", aDataSet.Tables["ORDERTRANS"].Rows[i]["STOCKCODE"].ToString());
                        aCommand.Parameters.AddWithValue("@stockname", aDataSet.Tables["ORDERTRANS"].Rows[i]["STOCKNAME"].ToString());

                        aCommand.Parameters.AddWithValue("@piece", aDataSet.Tables["ORDERTRANS"].Rows[i]["PIECE"].ToString());
                        aCommand.Parameters.AddWithValue("@price", aDataSet.Tables["ORDERTRANS"].Rows[i]["PRICE"].ToString());
                        aCommand.Parameters.AddWithValue("@amount", aDataSet.Tables["ORDERTRANS"].Rows[i]["AMOUNT"].ToString());
                        aCommand.Parameters.AddWithValue("@discountprop", aDataSet.Tables["ORDERTRANS"].Rows[i]["DISCOUNTPROP"].ToString());
                        aCommand.Parameters.AddWithValue("@discountamount", aDataSet.Tables["ORDERTRANS"].Rows[i]["DISCOUNTAMOUNT"].ToString());
                        aCommand.Parameters.AddWithValue("@netamount", aDataSet.Tables["ORDERTRANS"].Rows[i]["NETAMOUNT"].ToString());
                        aCommand.Parameters.AddWithValue("@talentprop", aDataSet.Tables["ORDERTRANS"].Rows[i]["TALENTPROP"].ToString());
                        aCommand.Parameters.AddWithValue("@talentamount", aDataSet.Tables["ORDERTRANS"].Rows[i]["TALENTAMOUNT"].ToString());
                        aCommand.Parameters.AddWithValue("@generalnetamount", aDataSet.Tables["ORDERTRANS"].Rows[i]["GENERALNETAMOUNT"].ToString());

                        // Order totals and payments come from the totals and payment boxes and are
                        // repeated on every row of the order.
                        aCommand.Parameters.AddWithValue("@totalamount", txtDistanceAmount.Text);
                        aCommand.Parameters.AddWithValue("@totaldiscount", txtDiscountAmount.Text);
                        aCommand.Parameters.AddWithValue("@totaltalent", txtTalentAmount.Text);
                        aCommand.Parameters.AddWithValue("@totalnetamount", txtGeneralTotal.Text);

                        aCommand.Parameters.AddWithValue("@cashpayment", txtCashPayment.Text);
                        aCommand.Parameters.AddWithValue("@slippayment", txtSlipPayment.Text);
                        aCommand.Parameters.AddWithValue("@presentpayment", txtPresentPayment.Text);
                        aCommand.Parameters.AddWithValue("@docpayment", txtDocPayment.Text);

                        aCommand.Parameters.AddWithValue("@stockcolor", aDataSet.Tables["ORDERTRANS"].Rows[i]["STOCKCOLOR"].ToString());

                        aCommand.ExecuteNonQuery();
                        aCommand.Parameters.Clear();
                    }

                    aTrans.Commit();
                    // Cleared after the commit, so DeleteRemovedRecord's deletes run outside the
                    // committed transaction, each on its own.
                    aCommand.Transaction = null;
                    // ConnectionState converts to false only for Closed (value 0). A command
                    // created while the open failed therefore sends nothing to the server.
                    if ((aFBCommand != null) && (Convert.ToBoolean(aFBConnection.State)))
                    {
                        // Stored rows removed in the grid are deleted first. The server copy then
                        // uses the rows still in the table, so the table is cleared only after
                        // sending.
                        DeleteRemovedRecord();
                        SendToServerCommissionOrganization();
                        ClearEdits();
                        aDataSet.Tables["ORDERTRANS"].Rows.Clear();
                        OrderNo = "";
                    }
                    else
                    {
                        DeleteRemovedRecord();
                        MessageBox.Show("Sipariş Bilgileri Kaydedildi.");
                        ClearEdits();
                        aDataSet.Tables["ORDERTRANS"].Rows.Clear();
                        OrderNo = "";
                    }
                    // After either branch the form holds a blank new order, so the next save
                    // numbers a new order.
                    IsOldRecord = false;
                }
            }
            else
            {
                MessageBox.Show("Cari Kodu Geçersiz, Lütfen Kontrol Ediniz.");
            }
        }

        private bool CheckCustomerRecord(string AFieldName, string AFieldValue)
        {
            // The field name is part of the SQL text. Only the value is a parameter, and the match
            // is exact and case-sensitive as the database compares it.
            string SqlStatus = "SELECT COUNT(ID) FROM PRESENT WHERE " + AFieldName + "=@value";
            // An empty value returns false without running a query.
            if (AFieldValue != "")
            {
                SqlServerCE.SqlCeCommand aComm = new SqlServerCE.SqlCeCommand();
                aComm.Connection = aConn;
                aComm.CommandText = SqlStatus;
                aComm.Parameters.AddWithValue("@value", AFieldValue);
                SqlServerCE.SqlCeDataReader aRead = aComm.ExecuteReader();
                aRead.Read();
                aComm.Parameters.Clear();
                string aCount = aRead[0].ToString();
                aRead.Close();
                // Zero matches and duplicates both return false, so a code stored twice is
                // rejected as invalid.
                if (aCount == "1")
                {
                    return true;
                }
                else
                    return false;
            }
            else
                return false;
        }

        private void grdStocks_DoubleClick(object sender, EventArgs e)
        {
            if (GetRowNo() > -1)
            {
                ViewStockDetail();
            }
        }

        private void ViewStockDetail()
        {
            // Reads from the grid's current row, which GetRowNo has already checked is inside the
            // table.
            string CurrProductCode = aDataSet.Tables["ORDERTRANS"].Rows[grdStocks.CurrentRowIndex]["STOCKCODE"].ToString();
            if (CurrProductCode != "")
            {
                frmStockDetailViewer aForm = new frmStockDetailViewer();
                aForm.CurrentStockCode = CurrProductCode;
                aForm.ShowDialog();
                // The viewer is disposed after the modal dialog closes, so each double click
                // builds a fresh one.
                aForm.Dispose();
            }
        }
        #endregion

        private void SearchPackage(string AFieldName, string AFieldValue)
        {
            // The field name is part of the SQL text; callers pass PACKAGECODE or BARCODE. Every
            // package line matching the value is read.
            aCommand.CommandText = "SELECT PACKAGECODE, PACKAGENAME, BARCODE, STOCKCODE, STOCKNAME, STOCKBARCODE, PIECE, PRICE, TALENTPROP FROM PACKAGELIST WHERE " + AFieldName + "=@value";
            aCommand.Parameters.AddWithValue("@value", AFieldValue);
            aReader = aCommand.ExecuteReader();

            // Each package line fills the edit fields and the Curr* fields and is then added as
            // its own grid row. The discount box applies to every row.
            while (aReader.Read())
            {
                CurrStockCode = aReader["STOCKCODE"].ToString();
                CurrStockName = aReader["STOCKNAME"].ToString();
                txtPiece.Text = aReader["PIECE"].ToString();
                txtSalePrice.Text = aReader["PRICE"].ToString();
                txtBarcode.Text = aReader["STOCKBARCODE"].ToString();
                CurrStockTalentProp = Convert.ToDouble(aReader["TALENTPROP"].ToString());
                // Validation messages inside FillGridStockValue can appear once for each line.
                // When the loop ends, the edit boxes show the last line.
                FillGridStockValue(-1);
            }

            aReader.Close();
            aCommand.Parameters.Clear();
        }

        private string GetSalePriceNo()
        {
            if ((CurrSalePriceNo != null) && (CurrSalePriceNo != "") && (CurrSalePriceNo != " "))
            {
                // The customer's price number is shifted by one, so "0" selects SALEPRICE1. A
                // value that is not a number throws in Convert.ToInt16.
                return Convert.ToString(Convert.ToInt16(CurrSalePriceNo) + 1);
            }
            else
                return "1";
        }

        public void PrepareFBConnection()
        {
            string FirmDB = GetFirmDB();
            // With an incomplete path, no connection or command is created, so saves stay local.
            if (FirmDB != "")
            {
                string FBAyar = "User=SYSDBA;Password=<password>;Database=" + FirmDB + ";Port=3050;Dialect=3;Charset=WIN1254;Role=;Connection lifetime=15;Pooling=true;MinPoolSize=0;MaxPoolSize=50;Packet Size=8192;ServerType=0";
                aFBConnection = new Firebird.FbConnection(FBAyar);
                try
                {
                    // A failed open only shows a message. The command below is still created on
                    // the closed connection, and SaveOrderTrans's state check then skips sending.
                    aFBConnection.Open();
                }
                catch
                {
                    MessageBox.Show("Veritabanı Bağlantısı Kurulamadı, Lütfen Ayarlarınızı Kontrol Ediniz.");
                }
                aFBCommand = new Firebird.FbCommand();
                aFBCommand.Connection = aFBConnection;
            }
        }

        private string GetFirmDB()
        {
            // All four settings are needed. If any one is empty, the result is empty and the
            // server connection is not set up.
            if ((global.ServerIP == "") || (global.PremiumPath == "") || (global.CurrFirmCode == "") || (global.CurrWorksYear == ""))
            {
                return "";
            }
            else
            {
                // Builds "server:path\Database\firm\year\ISYS.FDB" from the global settings.
                return global.ServerIP + ":" + global.PremiumPath + "\\Database\\" + global.CurrFirmCode + "\\" + global.CurrWorksYear + "\\ISYS.FDB";
            }
        }

        private void SendToServerCommissionOrganization()
        {
            // Kind 0 sends without asking and kind 1 asks first. Any other value sends nothing.
            switch (global.CommissionSendKind)
            {
                case 0:
                    SendToServerCommissionAction();
                    break;
                case 1:
                    if (MessageBox.Show("Sipariş Kaydı Tamamlandı, Servere Göndermek İster misiniz?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        SendToServerCommissionAction();
                    }
                    break;
            }
        }

        private void SendToServerCommissionAction()
        {
            // Both the possible customer insert and the order rows below run in this one server
            // transaction.
            aFBTransaction = aFBConnection.BeginTransaction();
            aFBCommand.Transaction = aFBTransaction;
            aFBCommand.CommandText = "SELECT COUNT(ID) FROM PRESENT WHERE CODE=@code";
            aFBCommand.Parameters.AddWithValue("@code", txtCode.Text);
            aFBDataReader = aFBCommand.ExecuteReader();
            aFBDataReader.Read();
            string Count = aFBDataReader[0].ToString();
            aFBDataReader.Close();
            aFBCommand.Parameters.Clear();
            // A customer missing on the server is copied from the local PRESENT row first. Every
            // local column except ID becomes a parameter named after the column, so the local
            // columns must match the insert's parameter names.
            if (Count == "0")
            {
                aCommand.CommandText = "SELECT * FROM PRESENT WHERE CODE=@code";
                aCommand.Parameters.AddWithValue("@code", txtCode.Text);
                aReader = aCommand.ExecuteReader();
                aReader.Read();
                aFBCommand.CommandText = "insert into present(code, title, authorname, authorsurname, tel, address, city, county, taxoffice, taxno, isactive, stocksalepriceno) values (@code, @title, @authorname, @authorsurname, @tel, @address, @city, @county, @taxoffice, @taxno, @isactive, @stocksalepriceno)";
                for (int i = 0; i < aReader.FieldCount; i++)
                {
                    if (aReader.GetName(i) != "ID")
                    {
                        aFBCommand.Parameters.AddWithValue("@" + aReader.GetName(i), aReader[i].ToString());
                    }
                }
                aFBCommand.ExecuteNonQuery();
                aFBCommand.Parameters.Clear();
                aReader.Close();
                aCommand.Parameters.Clear();
            }

            // Removes the server's existing rows for this order number before inserting the
            // current ones, so the server copy matches the form's rows.
            aFBCommand.CommandText = "delete from ordertrans where orderno=@orderno";
            aFBCommand.Parameters.AddWithValue("@orderno", OrderNo);
            aFBCommand.ExecuteNonQuery();
            aFBCommand.Parameters.Clear();

            aFBCommand.CommandText = InsertSQL;
            int RowCount = aDataSet.Tables["ORDERTRANS"].Rows.Count;
            for (int i = 0; i < RowCount; i++)
            {
                aFBCommand.Parameters.AddWithValue("@presentcode", txtCode.Text);
                aFBCommand.Parameters.AddWithValue("@presenttitle", txtTitle.Text);
                aFBCommand.Parameters.AddWithValue("@transdate", dtpTransDate.Text);
                aFBCommand.Parameters.AddWithValue("@transtime", TransTime);
                aFBCommand.Parameters.AddWithValue("@orderno", OrderNo);
                aFBCommand.Parameters.AddWithValue("@ordercounter", MaxOrderNo);
                aFBCommand.Parameters.AddWithValue("@barcode", aDataSet.Tables["ORDERTRANS"].Rows[i]["BARCODE"].ToString());
                aFBCommand.Parameters.AddWithValue("@stockcode", aDataSet.Tables["ORDERTRANS"].Rows[i]["STOCKCODE"].ToString());
                aFBCommand.Parameters.AddWithValue("@stockname", aDataSet.Tables["ORDERTRANS"].Rows[i]["STOCKNAME"].ToString());

                // The server receives numbers instead of text. An empty or non-numeric cell makes
                // this conversion throw, and the error handler then discards the server
                // transaction.
                aFBCommand.Parameters.AddWithValue("@piece", Convert.ToDouble(aDataSet.Tables["ORDERTRANS"].Rows[i]["PIECE"].ToString()));
                aFBCommand.Parameters.AddWithValue("@price", Convert.ToDouble(aDataSet.Tables["ORDERTRANS"].Rows[i]["PRICE"].ToString()));
                aFBCommand.Parameters.AddWithValue("@amount", Convert.ToDouble(aDataSet.Tables["ORDERTRANS"].Rows[i]["AMOUNT"].ToString()));
                aFBCommand.Parameters.AddWithValue("@discountprop", Convert.ToDouble(aDataSet.Tables["ORDERTRANS"].Rows[i]["DISCOUNTPROP"].ToString()));
                aFBCommand.Parameters.AddWithValue("@discountamount", Convert.ToDouble(aDataSet.Tables["ORDERTRANS"].Rows[i]["DISCOUNTAMOUNT"].ToString()));
                aFBCommand.Parameters.AddWithValue("@netamount", Convert.ToDouble(aDataSet.Tables["ORDERTRANS"].Rows[i]["NETAMOUNT"].ToString()));
                aFBCommand.Parameters.AddWithValue("@talentprop", Convert.ToDouble(aDataSet.Tables["ORDERTRANS"].Rows[i]["TALENTPROP"].ToString()));
                aFBCommand.Parameters.AddWithValue("@talentamount", Convert.ToDouble(aDataSet.Tables["ORDERTRANS"].Rows[i]["TALENTAMOUNT"].ToString()));
                aFBCommand.Parameters.AddWithValue("@generalnetamount", Convert.ToDouble(aDataSet.Tables["ORDERTRANS"].Rows[i]["GENERALNETAMOUNT"].ToString()));

                aFBCommand.Parameters.AddWithValue("@totalamount", Convert.ToDouble(txtDistanceAmount.Text));
                aFBCommand.Parameters.AddWithValue("@totaldiscount", Convert.ToDouble(txtDiscountAmount.Text));
                aFBCommand.Parameters.AddWithValue("@totaltalent", Convert.ToDouble(txtTalentAmount.Text));
                aFBCommand.Parameters.AddWithValue("@totalnetamount", Convert.ToDouble(txtGeneralTotal.Text));

                aFBCommand.Parameters.AddWithValue("@cashpayment", Convert.ToDouble(txtCashPayment.Text));
                aFBCommand.Parameters.AddWithValue("@slippayment", Convert.ToDouble(txtSlipPayment.Text));
                aFBCommand.Parameters.AddWithValue("@presentpayment", Convert.ToDouble(txtPresentPayment.Text));
                aFBCommand.Parameters.AddWithValue("@docpayment", Convert.ToDouble(txtDocPayment.Text));

                aFBCommand.Parameters.AddWithValue("@stockcolor", aDataSet.Tables["ORDERTRANS"].Rows[i]["STOCKCOLOR"].ToString());

                // Reads the user columns from the loaded rows. Rows added in this session have
                // empty user columns here, because only the local save passes user names as
                // parameters.
                aFBCommand.Parameters.AddWithValue("@updateuser", aDataSet.Tables["ORDERTRANS"].Rows[i]["updateuser"].ToString());
                aFBCommand.Parameters.AddWithValue("@writeuser", aDataSet.Tables["ORDERTRANS"].Rows[i]["writeuser"].ToString());

                aFBCommand.ExecuteNonQuery();
                aFBCommand.Parameters.Clear();
            }

            // Runs after the local commit. A failure up to this point leaves the local order saved
            // while the server transaction is discarded.
            aFBTransaction.Commit();

            MessageBox.Show("Sipariş Bilgileri İşlendi.");
        }

        private void InsertPresentCardToServer()
        {
            // Reads the customer's full local record, one parameter per column except ID, in the
            // same way as the copy inside SendToServerCommissionAction.
            aCommand.CommandText = "SELECT * FROM PRESENT WHERE CODE=@code";
            aCommand.Parameters.AddWithValue("@code", txtCode.Text);
            aReader = aCommand.ExecuteReader();
            aReader.Read();

            // Uses its own server transaction and commits it right after the single insert.
            aFBTransaction = aFBConnection.BeginTransaction();
            aFBCommand.CommandText = "insert into present(code, title, authorname, authorsurname, tel, address, city, county, taxoffice, taxno, isactive, stocksalepriceno) values (@code, @title, @authorname, @authorsurname, @tel, @address, @city, @county, @taxoffice, @taxno, @isactive, @stocksalepriceno)";
            aFBCommand.Transaction = aFBTransaction;
            for (int i = 0; i < aReader.FieldCount; i++)
            {
                if (aReader.GetName(i) != "ID")
                {
                    aFBCommand.Parameters.AddWithValue("@" + aReader.GetName(i), aReader[i].ToString());
                }
            }
            aFBCommand.ExecuteNonQuery();
            aFBTransaction.Commit();
            aFBCommand.Parameters.Clear();
            aReader.Close();
            aCommand.Parameters.Clear();
        }

        /// <summary>
        /// Only the totals and payment boxes are checked. The per-line values come from
        /// FillGridStockValue, which fills each one when a row is added.
        /// </summary>
        private void CheckNumericValue()
        {
            CheckTextBoxNumericValue(txtTotalPiece);
            CheckTextBoxNumericValue(txtDistanceAmount);
            CheckTextBoxNumericValue(txtDiscountAmount);
            CheckTextBoxNumericValue(txtTalentAmount);
            CheckTextBoxNumericValue(txtGeneralTotal);
            CheckTextBoxNumericValue(txtCashPayment);
            CheckTextBoxNumericValue(txtSlipPayment);
            CheckTextBoxNumericValue(txtPresentPayment);
            CheckTextBoxNumericValue(txtDocPayment);
        }

        private void CheckTextBoxNumericValue(TextBox CurrTextBox)
        {
            // Only empty text becomes "0". Other text, including spaces or letters, is left for
            // the later conversions to reject.
            if (CurrTextBox.Text == "")
            {
                CurrTextBox.Text = "0";
            }
        }

        private void DeleteRemovedRecord()
        {
            if (DeleteRecList.Count > -1)
            {
                // Runs on the shared command with no transaction, so each delete takes effect
                // immediately after the order has been committed.
                aCommand.CommandText = "delete from ordertrans where id=@id";
                for (int i = 0; i < DeleteRecList.Count; i++)
                {
                    aCommand.Parameters.AddWithValue("@id", DeleteRecList[i]);
                    aCommand.ExecuteNonQuery();
                    aCommand.Parameters.Clear();
                }
                // Emptied after the deletes, so the same IDs are not deleted again on the next
                // save.
                DeleteRecList.Clear();
            }
        }

        private double CheckDoubleValue(string Value)
        {
            // Empty, null and single-space text count as 0. A DBNull cell's ToString gives empty
            // text, so empty grid cells add nothing to the totals.
            if ((Value != "") && (Value != null) && (Value != " "))
                return Convert.ToDouble(Value);
            else
                return 0;
        }

        private bool IsEmptyStrValue(string Value)
        {
            bool ReturnValue = false;
            try
            {
                // Treats null, empty and exactly one space as empty. Two or more spaces count as a
                // value.
                ReturnValue = (Value == "") || (Value == null) || (Value == " ");
            }
            catch
            {
                ReturnValue = true;
            }
            return ReturnValue;
        }
    }
}
