/*
 * Shows the details of one stock card, picked by CurrentStockCode. On load it reads the card's
 * picture file name and its purchase and sale prices from the local SQL CE database, along with
 * its property rows. When WorkKind is 1, it also asks the Firebird server for the total remainder
 * and for a remainder per color. One SQL CE reader is opened once and shared by several fill
 * methods, so their call order in the Load handler matters. The server reads all run inside one
 * transaction that is then rolled back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlServerCe;
using FirebirdSql.Data.FirebirdClient;

namespace GalsaNex
{
	public class frmStockDetailViewer : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.PictureBox pcbProductImage;
		private System.Windows.Forms.DataGrid grdStockProperties;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtTakePrice1;
		private System.Windows.Forms.TextBox txtTakePrice5;
		private System.Windows.Forms.TextBox txtTakePrice4;
		private System.Windows.Forms.TextBox txtTakePrice3;
		private System.Windows.Forms.TextBox txtTakePrice2;
		private System.Windows.Forms.TextBox txtSalePrice5;
		private System.Windows.Forms.TextBox txtSalePrice4;
		private System.Windows.Forms.TextBox txtSalePrice3;
		private System.Windows.Forms.TextBox txtSalePrice2;
		private System.Windows.Forms.TextBox txtSalePrice1;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtRemainder;
		private System.Windows.Forms.DataGrid grdStockRemainderForColor;
		private System.Windows.Forms.Label label5;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Must be set before the form loads; every query, local and server, filters on this value.
		/// </summary>
		public String CurrentStockCode;
		private String PictureFile;
		/// <summary>
		/// Opened and closed within the Load handler; the property grid keeps its filled DataSet
		/// after the close.
		/// </summary>
		SqlCeConnection aConn;
		SqlCeDataAdapter aAdapter;
		/// <summary>
		/// Positioned on the single stock card row by LoadStockValue and read by FillStockImage and
		/// FillStockPrices before Load closes it.
		/// </summary>
		SqlCeDataReader aReader;
		SqlCeCommand aCommand;
		DataSet aDataSet;
		BindingSource aBind;

		FbCommand aFBCommand;
		FbTransaction aFBTrans;
		FbDataReader aFBReader;

		/// <summary>
		/// A second server command so per-color sums can run while aFBReader is still walking the
		/// color rows.
		/// </summary>
		FbCommand aRemainderColorCommand;
		FbDataReader aRemainderColorReader;
		DataSet aStockColorDataSet;
		BindingSource aRemainderBind;

		DataRow aRemainderRow;

		/// <summary>
		/// The bitmap on the picture tab, owned by the form: replaced in ShowMyImage and disposed
		/// in Dispose.
		/// </summary>
		Bitmap aImage = null;
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				// The PictureBox only refers to this bitmap, so the form releases it here.
				if (aImage != null)
				{
					aImage.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.pcbProductImage = new System.Windows.Forms.PictureBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.grdStockProperties = new System.Windows.Forms.DataGrid();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.txtSalePrice5 = new System.Windows.Forms.TextBox();
			this.txtSalePrice4 = new System.Windows.Forms.TextBox();
			this.txtSalePrice3 = new System.Windows.Forms.TextBox();
			this.txtSalePrice2 = new System.Windows.Forms.TextBox();
			this.txtSalePrice1 = new System.Windows.Forms.TextBox();
			this.txtTakePrice5 = new System.Windows.Forms.TextBox();
			this.txtTakePrice4 = new System.Windows.Forms.TextBox();
			this.txtTakePrice3 = new System.Windows.Forms.TextBox();
			this.txtTakePrice2 = new System.Windows.Forms.TextBox();
			this.txtTakePrice1 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.label5 = new System.Windows.Forms.Label();
			this.grdStockRemainderForColor = new System.Windows.Forms.DataGrid();
			this.txtRemainder = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(240, 265);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.pcbProductImage);
			this.tabPage1.Location = new System.Drawing.Point(0, 0);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(240, 242);
			this.tabPage1.Text = "Ürün Resmi";
			// 
			// pcbProductImage
			// 
			this.pcbProductImage.Location = new System.Drawing.Point(4, 2);
			this.pcbProductImage.Name = "pcbProductImage";
			this.pcbProductImage.Size = new System.Drawing.Size(233, 239);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.grdStockProperties);
			this.tabPage2.Location = new System.Drawing.Point(0, 0);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(232, 239);
			this.tabPage2.Text = "Ürün Özellikleri";
			// 
			// grdStockProperties
			// 
			this.grdStockProperties.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.grdStockProperties.Location = new System.Drawing.Point(2, 3);
			this.grdStockProperties.Name = "grdStockProperties";
			this.grdStockProperties.Size = new System.Drawing.Size(235, 237);
			this.grdStockProperties.TabIndex = 0;
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.txtSalePrice5);
			this.tabPage3.Controls.Add(this.txtSalePrice4);
			this.tabPage3.Controls.Add(this.txtSalePrice3);
			this.tabPage3.Controls.Add(this.txtSalePrice2);
			this.tabPage3.Controls.Add(this.txtSalePrice1);
			this.tabPage3.Controls.Add(this.txtTakePrice5);
			this.tabPage3.Controls.Add(this.txtTakePrice4);
			this.tabPage3.Controls.Add(this.txtTakePrice3);
			this.tabPage3.Controls.Add(this.txtTakePrice2);
			this.tabPage3.Controls.Add(this.txtTakePrice1);
			this.tabPage3.Controls.Add(this.label3);
			this.tabPage3.Controls.Add(this.panel1);
			this.tabPage3.Controls.Add(this.label2);
			this.tabPage3.Controls.Add(this.label1);
			this.tabPage3.Location = new System.Drawing.Point(0, 0);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(240, 242);
			this.tabPage3.Text = "Fiyat Bilgileri";
			// 
			// txtSalePrice5
			// 
			this.txtSalePrice5.Font = new System.Drawing.Font("Tahoma", ((float)(8)), System.Drawing.FontStyle.Regular);
			this.txtSalePrice5.Location = new System.Drawing.Point(125, 160);
			this.txtSalePrice5.Name = "txtSalePrice5";
			this.txtSalePrice5.ReadOnly = true;
			this.txtSalePrice5.Size = new System.Drawing.Size(89, 19);
			this.txtSalePrice5.TabIndex = 15;
			this.txtSalePrice5.TabStop = false;
			// 
			// txtSalePrice4
			// 
			this.txtSalePrice4.Font = new System.Drawing.Font("Tahoma", ((float)(8)), System.Drawing.FontStyle.Regular);
			this.txtSalePrice4.Location = new System.Drawing.Point(125, 132);
			this.txtSalePrice4.Name = "txtSalePrice4";
			this.txtSalePrice4.ReadOnly = true;
			this.txtSalePrice4.Size = new System.Drawing.Size(89, 19);
			this.txtSalePrice4.TabIndex = 14;
			this.txtSalePrice4.TabStop = false;
			// 
			// txtSalePrice3
			// 
			this.txtSalePrice3.Font = new System.Drawing.Font("Tahoma", ((float)(8)), System.Drawing.FontStyle.Regular);
			this.txtSalePrice3.Location = new System.Drawing.Point(125, 104);
			this.txtSalePrice3.Name = "txtSalePrice3";
			this.txtSalePrice3.ReadOnly = true;
			this.txtSalePrice3.Size = new System.Drawing.Size(89, 19);
			this.txtSalePrice3.TabIndex = 13;
			this.txtSalePrice3.TabStop = false;
			// 
			// txtSalePrice2
			// 
			this.txtSalePrice2.Font = new System.Drawing.Font("Tahoma", ((float)(8)), System.Drawing.FontStyle.Regular);
			this.txtSalePrice2.Location = new System.Drawing.Point(125, 74);
			this.txtSalePrice2.Name = "txtSalePrice2";
			this.txtSalePrice2.ReadOnly = true;
			this.txtSalePrice2.Size = new System.Drawing.Size(89, 19);
			this.txtSalePrice2.TabIndex = 12;
			this.txtSalePrice2.TabStop = false;
			// 
			// txtSalePrice1
			// 
			this.txtSalePrice1.Font = new System.Drawing.Font("Tahoma", ((float)(8)), System.Drawing.FontStyle.Regular);
			this.txtSalePrice1.Location = new System.Drawing.Point(125, 44);
			this.txtSalePrice1.Name = "txtSalePrice1";
			this.txtSalePrice1.ReadOnly = true;
			this.txtSalePrice1.Size = new System.Drawing.Size(89, 19);
			this.txtSalePrice1.TabIndex = 11;
			this.txtSalePrice1.TabStop = false;
			// 
			// txtTakePrice5
			// 
			this.txtTakePrice5.Font = new System.Drawing.Font("Tahoma", ((float)(8)), System.Drawing.FontStyle.Regular);
			this.txtTakePrice5.Location = new System.Drawing.Point(22, 160);
			this.txtTakePrice5.Name = "txtTakePrice5";
			this.txtTakePrice5.ReadOnly = true;
			this.txtTakePrice5.Size = new System.Drawing.Size(89, 19);
			this.txtTakePrice5.TabIndex = 10;
			this.txtTakePrice5.TabStop = false;
			// 
			// txtTakePrice4
			// 
			this.txtTakePrice4.Font = new System.Drawing.Font("Tahoma", ((float)(8)), System.Drawing.FontStyle.Regular);
			this.txtTakePrice4.Location = new System.Drawing.Point(22, 132);
			this.txtTakePrice4.Name = "txtTakePrice4";
			this.txtTakePrice4.ReadOnly = true;
			this.txtTakePrice4.Size = new System.Drawing.Size(89, 19);
			this.txtTakePrice4.TabIndex = 9;
			this.txtTakePrice4.TabStop = false;
			// 
			// txtTakePrice3
			// 
			this.txtTakePrice3.Font = new System.Drawing.Font("Tahoma", ((float)(8)), System.Drawing.FontStyle.Regular);
			this.txtTakePrice3.Location = new System.Drawing.Point(22, 104);
			this.txtTakePrice3.Name = "txtTakePrice3";
			this.txtTakePrice3.ReadOnly = true;
			this.txtTakePrice3.Size = new System.Drawing.Size(89, 19);
			this.txtTakePrice3.TabIndex = 8;
			this.txtTakePrice3.TabStop = false;
			// 
			// txtTakePrice2
			// 
			this.txtTakePrice2.Font = new System.Drawing.Font("Tahoma", ((float)(8)), System.Drawing.FontStyle.Regular);
			this.txtTakePrice2.Location = new System.Drawing.Point(22, 74);
			this.txtTakePrice2.Name = "txtTakePrice2";
			this.txtTakePrice2.ReadOnly = true;
			this.txtTakePrice2.Size = new System.Drawing.Size(89, 19);
			this.txtTakePrice2.TabIndex = 7;
			this.txtTakePrice2.TabStop = false;
			// 
			// txtTakePrice1
			// 
			this.txtTakePrice1.Font = new System.Drawing.Font("Tahoma", ((float)(8)), System.Drawing.FontStyle.Regular);
			this.txtTakePrice1.Location = new System.Drawing.Point(22, 44);
			this.txtTakePrice1.Name = "txtTakePrice1";
			this.txtTakePrice1.ReadOnly = true;
			this.txtTakePrice1.Size = new System.Drawing.Size(89, 19);
			this.txtTakePrice1.TabIndex = 6;
			this.txtTakePrice1.TabStop = false;
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Tahoma", ((float)(9)), System.Drawing.FontStyle.Bold);
			this.label3.Location = new System.Drawing.Point(6, 46);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(10, 135);
			this.label3.Text = "1\r\n\r\n2\r\n\r\n3\r\n\r\n4\r\n\r\n5";
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.panel1.Location = new System.Drawing.Point(11, 35);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(204, 1);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(133, 17);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(81, 20);
			this.label2.Text = "Satış Fiyatları";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(32, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(78, 15);
			this.label1.Text = "Alış Fiyatları";
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.label5);
			this.tabPage4.Controls.Add(this.grdStockRemainderForColor);
			this.tabPage4.Controls.Add(this.txtRemainder);
			this.tabPage4.Controls.Add(this.label4);
			this.tabPage4.Location = new System.Drawing.Point(0, 0);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(240, 242);
			this.tabPage4.Text = "Bakiyeler";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(78, 41);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(90, 16);
			this.label5.Text = "Renk Bakiyeleri";
			// 
			// grdStockRemainderForColor
			// 
			this.grdStockRemainderForColor.BackgroundColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.grdStockRemainderForColor.Location = new System.Drawing.Point(3, 63);
			this.grdStockRemainderForColor.Name = "grdStockRemainderForColor";
			this.grdStockRemainderForColor.Size = new System.Drawing.Size(234, 177);
			this.grdStockRemainderForColor.TabIndex = 2;
			// 
			// txtRemainder
			// 
			this.txtRemainder.Location = new System.Drawing.Point(93, 9);
			this.txtRemainder.Name = "txtRemainder";
			this.txtRemainder.Size = new System.Drawing.Size(130, 21);
			this.txtRemainder.TabIndex = 1;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(12, 11);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(75, 19);
			this.label4.Text = "Genel Bakiye";
			// 
			// frmStockDetailViewer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 294);
			this.Controls.Add(this.tabControl1);
			this.Name = "frmStockDetailViewer";
			this.Text = "Ürün Detayları";
			this.Load += new System.EventHandler(this.frmStockDetailViewer_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		/// <summary>
		/// Builds the controls only; no data is read until the Load event fires.
		/// </summary>
		public frmStockDetailViewer()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		private void frmStockDetailViewer_Load(object sender, EventArgs e)
		{
			// global.ConnStr points at the local SQL CE database that holds STOCKCARD and
			// STOCKPROPERTIES.
			aConn = new SqlCeConnection(global.ConnStr);
			try
			{
				aConn.Open();
				aBind = new BindingSource();
				aCommand = new SqlCeCommand();
				aCommand.Connection = aConn;
				aDataSet = new DataSet();
				// Order matters: LoadStockValue opens aReader on the single row, which
				// FillStockImage and FillStockPrices read. They must run before aReader.Close().
				LoadStockValue();
				FillStockImage();
				FillStockProperties();
				FillStockPrices();
				aReader.Close();
				aCommand.Parameters.Clear();
			}
			catch(Exception ex)
			{
				// The message shows the full exception text, followed by the Turkish note that the
				// query failed.
				MessageBox.Show(ex + " : Veritabanında Sorgulama Gerçekleştirilemedi.");
			}
			// Everything shown is read by now; the grid keeps its rows without the connection.
			aConn.Close();
			// Only when WorkKind is 1 are remainders fetched from the server; otherwise the
			// Balances tab stays empty.
			if(global.WorkKind == 1)
			{
				frmOrderTrans aOrderTrans = new frmOrderTrans();
				try
				{
					// frmOrderTrans is created only to borrow its Firebird connection; its window
					// is never shown.
					aOrderTrans.PrepareFBConnection();
				}
				catch{MessageBox.Show("Server Veritabanında Bakiye Sorgulaması Gerçekleştirilemedi.");}
				// A blank server setting makes no connection. Closed is 0 in ConnectionState, so
				// this is true only for a connection that opened.
				if((aOrderTrans.aFBConnection != null) && (Convert.ToBoolean(aOrderTrans.aFBConnection.State) == true))
				{
					// The server reads share one transaction, so the total and the color figures
					// come from the same snapshot.
					aFBTrans = aOrderTrans.aFBConnection.BeginTransaction();
					try
					{
						aFBCommand = new FbCommand();
						aFBCommand.Connection = aOrderTrans.aFBConnection;
						aFBCommand.Transaction = aFBTrans;
						FillStockRemainderValue();
						aFBReader.Close();
						aFBCommand.Parameters.Clear();

						// This command has no transaction set here; FillStockColorRemainderValue
						// attaches it to aFBTrans before first use.
						aRemainderColorCommand = new FbCommand();
						aRemainderColorCommand.Connection = aOrderTrans.aFBConnection;
						aRemainderBind = new BindingSource();
						FillStockColorRemainderValue();
					}
					catch{MessageBox.Show("Server Veritabanında Bakiye Sorgulaması Gerçekleştirilemedi.");}
					// The transaction was only read through, so it is rolled back, not committed,
					// and ends before the connection closes.
					aFBTrans.Rollback();
					aOrderTrans.aFBConnection.Close();
				}
				aOrderTrans.Dispose();
			}
		}
		#region LOCAL PROCEDURES
		private void LoadStockValue()
		{
			aCommand.CommandText = "SELECT TAKEPRICE1, TAKEPRICE2, TAKEPRICE3, TAKEPRICE4, TAKEPRICE5, SALEPRICE1, SALEPRICE2, SALEPRICE3, SALEPRICE4, SALEPRICE5, PICTUREFILE FROM STOCKCARD WHERE STOCKCODE=@STOCKCODE";
			aCommand.Parameters.AddWithValue("@STOCKCODE", CurrentStockCode);
			// With no stock card for the code, Read returns false and the field reads that follow
			// throw; Load's catch then reports it.
			aReader = aCommand.ExecuteReader();
			aReader.Read();
		}
		private void FillStockImage()
		{
			PictureFile = aReader["PICTUREFILE"].ToString();
			if(IsEmptyStrValue(PictureFile) == false)
			{
				// Only the file name is kept from the stored path and is rejoined under the UNC
				// share root, so a stored folder like C:\img\x.jpg becomes
				// \\<StockImageNetworkPath>\x.jpg.
				PictureFile = "\\\\" + global.StockImageNetworkPath + "\\" + System.IO.Path.GetFileName(PictureFile);
				// A missing file leaves the picture tab blank instead of raising an error.
				if(System.IO.File.Exists(PictureFile) == true)
				{
					ShowMyImage(PictureFile, 0, 0);
				}
			}
		}
		public void ShowMyImage(String aFileName, int xSize, int ySize)
		{
			// The old bitmap is disposed first, so each call holds at most one image in memory.
			if (aImage != null) 
			{
				aImage.Dispose();
			}
			pcbProductImage.SizeMode = PictureBoxSizeMode.StretchImage;
			aImage = new Bitmap(aFileName);
			pcbProductImage.Image = aImage;
		}
		private void FillStockPrices()
		{
			// A NULL price comes through as DBNull, whose ToString is empty, so the box is left
			// blank.
			txtTakePrice1.Text = aReader["TAKEPRICE1"].ToString();
			txtTakePrice2.Text = aReader["TAKEPRICE2"].ToString();
			txtTakePrice3.Text = aReader["TAKEPRICE3"].ToString();
			txtTakePrice4.Text = aReader["TAKEPRICE4"].ToString();
			txtTakePrice5.Text = aReader["TAKEPRICE5"].ToString();
			txtSalePrice1.Text = aReader["SALEPRICE1"].ToString();
			txtSalePrice2.Text = aReader["SALEPRICE2"].ToString();
			txtSalePrice3.Text = aReader["SALEPRICE3"].ToString();
			txtSalePrice4.Text = aReader["SALEPRICE4"].ToString();
			txtSalePrice5.Text = aReader["SALEPRICE5"].ToString();
		}
		private void FillStockProperties()
		{
			// An empty code skips the properties query and leaves the grid unbound.
			if(CurrentStockCode != "")
			{
				aAdapter = new SqlCeDataAdapter(GetStockPropertiesSQL(), aConn);
				aAdapter.SelectCommand.Parameters.AddWithValue("@STOCKCODE", CurrentStockCode);
				// Fills the STOCKPROPERTIES table through the still-open aConn; SetGridColumnStyle
				// then relies on this table name.
				aAdapter.Fill(aDataSet, "STOCKPROPERTIES");
				aBind.DataSource = aDataSet;
				aBind.DataMember = "STOCKPROPERTIES";
				grdStockProperties.DataSource = aBind;
				SetGridColumnStyle();
			}
		}
		private String GetStockPropertiesSQL()
		{
			return "SELECT PROPNAME, DESCRIPTION FROM STOCKPROPERTIES WHERE STOCKCODE=@STOCKCODE";
		}
		private void SetGridColumnStyle()
		{
			grdStockProperties.TableStyles.Clear();
			// The DataTable columns are renamed to their Turkish headers, so the column styles
			// below must map to the new names. Since PROPNAME no longer exists afterwards, this
			// method can run only once per filled table.
			aDataSet.Tables["STOCKPROPERTIES"].Columns["PROPNAME"].ColumnName = "Özellik";
			aDataSet.Tables["STOCKPROPERTIES"].Columns["DESCRIPTION"].ColumnName = "Açıklama";

			DataGridTableStyle TableStyle = new DataGridTableStyle();
			TableStyle.MappingName = "STOCKPROPERTIES";

			DataGridColumnStyle PropNameStyle = new DataGridTextBoxColumn();
			PropNameStyle.MappingName = "Özellik";
			PropNameStyle.HeaderText = "Özellik";
			PropNameStyle.Width = 100;
			TableStyle.GridColumnStyles.Add(PropNameStyle);

			DataGridColumnStyle DescriptionStyle = new DataGridTextBoxColumn();
			DescriptionStyle.MappingName = "Açıklama";
			DescriptionStyle.HeaderText = "Açıklama";
			DescriptionStyle.Width = 100;
			TableStyle.GridColumnStyles.Add(DescriptionStyle);

			grdStockProperties.TableStyles.Add(TableStyle);
		}
		private void FillStockRemainderValue()
		{
			aFBCommand.CommandText = "SELECT REMAINDERPIECE FROM SP_STOCKSTATE(@STOCKCODE)";
			aFBCommand.Parameters.AddWithValue("@STOCKCODE", CurrentStockCode);
			aFBReader = aFBCommand.ExecuteReader();
			// Only the first row of the procedure's result is used as the total remainder.
			aFBReader.Read();
			txtRemainder.Text = aFBReader["REMAINDERPIECE"].ToString();
			aFBReader.Close();
		}
		private void FillStockColorRemainderValue()
		{
			Double TotalRemainder, TotalGiris, TotalCikis, Revolution;

			DataColumn ProductColorColumn = new System.Data.DataColumn();
			DataColumn RemainderColumn = new System.Data.DataColumn();

			aStockColorDataSet = new DataSet();
			aStockColorDataSet.Tables.Clear();
			// Both columns are added with no DataType, so they are string columns and the numeric
			// remainder is stored as text.
			aStockColorDataSet.Tables.Add("REMAINDERSTOCKCOLOR");
			ProductColorColumn.ColumnName = "PRODUCTCOLORS";
			RemainderColumn.ColumnName = "REMAINDER";
			aStockColorDataSet.Tables[0].Columns.Add(ProductColorColumn);
			aStockColorDataSet.Tables[0].Columns.Add(RemainderColumn);

			// COALESCE turns a color with no matching movements into 0 instead of NULL.
			aRemainderColorCommand.CommandText = "SELECT COALESCE(SUM(PIECE), 0) FROM STOCKTRANS WHERE CODE=@CODE AND STOCKCOLOR=@STOCKCOLOR AND TRANSTYPE=@TRANSTYPE";
			aRemainderColorCommand.Transaction = aFBTrans;

			aFBCommand.CommandText = "SELECT PRODUCTCOLORS, REVOLUTION FROM PRODUCTCOLORSRELATION WHERE STOCKCODE=@STOCKCODE";
			aFBCommand.Parameters.AddWithValue("@STOCKCODE", CurrentStockCode);
			aFBReader = aFBCommand.ExecuteReader();
			while(aFBReader.Read())
			{
				// "G" and "Ç" are the TRANSTYPE values summed as incoming and outgoing pieces for
				// this color.
				TotalGiris = GetTransSumValue(aFBReader["PRODUCTCOLORS"].ToString(), "G");
				TotalCikis = GetTransSumValue(aFBReader["PRODUCTCOLORS"].ToString(), "Ç");
				Revolution = Convert.ToDouble(aFBReader["REVOLUTION"].ToString());

				// The starting REVOLUTION plus incoming minus outgoing; for example 10 + 5 − 3
				// gives 12.
				TotalRemainder = Revolution + TotalGiris - TotalCikis;
				aRemainderRow = aStockColorDataSet.Tables[0].NewRow();
				aRemainderRow[0] = aFBReader["PRODUCTCOLORS"].ToString();
				aRemainderRow[1] = TotalRemainder;
				aStockColorDataSet.Tables[0].Rows.Add(aRemainderRow);
			}
			aRemainderBind.DataSource = aStockColorDataSet;
			aRemainderBind.DataMember = "REMAINDERSTOCKCOLOR";
			grdStockRemainderForColor.DataSource = aRemainderBind;
			aFBReader.Close();
			aFBCommand.Parameters.Clear();
			SetRemainderGridColumnStyle();
		}
		private Double GetTransSumValue(String ProductColor, String TransType)
		{
			Double Total = 0;
			// Each call adds three parameters to the shared command, and the Clear below removes
			// them before the next call adds them again.
			aRemainderColorCommand.Parameters.AddWithValue("@CODE", CurrentStockCode);
			aRemainderColorCommand.Parameters.AddWithValue("@STOCKCOLOR", ProductColor);
			aRemainderColorCommand.Parameters.AddWithValue("@TRANSTYPE", TransType);
			aRemainderColorReader = aRemainderColorCommand.ExecuteReader();
			// Because of the COALESCE in the query, the query always returns one row, so this
			// branch reads the sum.
			if(aRemainderColorReader.HasRows)
			{
				aRemainderColorReader.Read();
				Total = Convert.ToDouble(aRemainderColorReader[0].ToString());
				aRemainderColorReader.Close();
				aRemainderColorCommand.Parameters.Clear();
			}
			return Total;
		}
		private void SetRemainderGridColumnStyle()
		{
			grdStockRemainderForColor.TableStyles.Clear();
			// Splits the grid width between the two columns after subtracting 35; at the designer
			// width of 234 each column is (234 − 35) / 2 = 99.
			int gridColumnSize = (grdStockRemainderForColor.Width - 35) / 2;
			DataGridTableStyle TableStyle = new DataGridTableStyle();
			TableStyle.MappingName = "REMAINDERSTOCKCOLOR";

			DataGridColumnStyle ProductColorsStyle = new DataGridTextBoxColumn();
			ProductColorsStyle.MappingName = "PRODUCTCOLORS";
			ProductColorsStyle.HeaderText = "Renk";
			ProductColorsStyle.Width = gridColumnSize;
			TableStyle.GridColumnStyles.Add(ProductColorsStyle);

			DataGridColumnStyle RemainderStyle = new DataGridTextBoxColumn();
			RemainderStyle.MappingName = "REMAINDER";
			RemainderStyle.HeaderText = "Bakiye";
			RemainderStyle.Width = gridColumnSize;
			TableStyle.GridColumnStyles.Add(RemainderStyle);
			grdStockRemainderForColor.TableStyles.Add(TableStyle);
		}
		private Boolean IsEmptyStrValue(String Value)
		{
			try
			{
				// Only null, "", and a single space count as empty; two spaces or any other text
				// returns false.
				if((Value == "") || (Value == null) || (Value == " "))
				{
					return true;
				}
			}
			catch
			{
				return true;
			}
			return false;
		}
		#endregion
	}
}
