using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GalsaNex.Tests
{
    /// <summary>Drives the forms as a user would: a fresh local database, keys, buttons, dialogs.</summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        public static string Root = FindRoot();

        static string FindRoot()
        {
            string aDir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(aDir, "scripts", "local-db.sh")))
                aDir = Path.GetDirectoryName(aDir.TrimEnd('/'));
            return aDir;
        }

        /// <summary>A new local database made by the project's script, used as the working folder.</summary>
        public static void NewDatabase(int WorkKind = 0)
        {
            string aDir = Path.Combine(Path.GetTempPath(), "galsanex-" + Guid.NewGuid().ToString("N"));
            Process aProcess = Process.Start(new ProcessStartInfo("bash", "\"" + Root + "/scripts/local-db.sh\" \"" + aDir + "\"") { UseShellExecute = false });
            aProcess.WaitForExit();
            Assert.Equal(0, aProcess.ExitCode);
            Directory.SetCurrentDirectory(aDir);
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
            global.ConnStr = "Data Source=" + aDir + "/GalsaNex.sdf";
            global.WorkKind = WorkKind;
            global.CommissionSendKind = 0;
            if (WorkKind == 1)
            {
                Server("DELETE FROM ORDERTRANS");
                Server("DELETE FROM PRESENT WHERE CODE <> 'C001'");
            }
            global.CurrBarcode = global.CurrStockCode = global.CurrPackageCode = global.CurrPresentCode = global.CurrProductColor = "";
        }

        public static object Sql(string SQL)
        {
            var aConn = new System.Data.SqlServerCe.SqlCeConnection(global.ConnStr);
            aConn.Open();
            var aCommand = new System.Data.SqlServerCe.SqlCeCommand { Connection = aConn, CommandText = SQL };
            var aReader = aCommand.ExecuteReader();
            object aValue = aReader.Read() ? aReader[0] : null;
            aReader.Close();
            aConn.Close();
            return aValue;
        }

        /// <summary>The first value of a query on the server database, through the order form's connection.</summary>
        public static object Server(string SQL)
        {
            frmOrderTrans aForm = new frmOrderTrans();
            aForm.PrepareFBConnection();
            var aCommand = new FirebirdSql.Data.FirebirdClient.FbCommand(SQL, aForm.aFBConnection);
            object aValue = aCommand.ExecuteScalar();
            aForm.aFBConnection.Close();
            return aValue;
        }

        public static T Get<T>(object Owner, string Name)
        {
            for (Type aType = Owner.GetType(); aType != null; aType = aType.BaseType)
            {
                FieldInfo aField = aType.GetField(Name, All);
                if (aField != null)
                    return (T)aField.GetValue(Owner);
            }
            throw new MissingFieldException(Name);
        }

        public static string Text(Form aForm, string Name)
        {
            return Get<Control>(aForm, Name).Text;
        }

        public static frmOrderTrans OpenOrder()
        {
            frmOrderTrans aForm = new frmOrderTrans();
            aForm.Show();
            return aForm;
        }

        /// <summary>Saves an order of C001 with S001 and S002, and opens it again by its number.</summary>
        public static frmOrderTrans SaveAndReopen()
        {
            frmOrderTrans aForm = OpenOrder();
            Enter(aForm, "txtCode", "C001");
            AddLine(aForm, "8690000000011");
            AddLine(aForm, "8690000000028");
            Click(aForm, "button7");
            aForm.Close();
            aForm = new frmOrderTrans { OrderNo = "MB0000001", MaxOrderNo = 1 };
            aForm.Show();
            return aForm;
        }

        /// <summary>
        /// Saves a new order of C001 with S001 and the line whose save fails, deletes that line
        /// (answering Yes) and saves again; returns the messages shown.
        /// </summary>
        public static List<string> SaveAgainWithoutFailingLine(string Barcode)
        {
            frmOrderTrans aForm = OpenOrder();
            var aSeen = new List<string>();
            using (Messages(aSeen, DialogResult.Yes))
            {
                Enter(aForm, "txtCode", "C001");
                AddLine(aForm, "8690000000011");
                AddLine(aForm, Barcode);
                Click(aForm, "button7");
                Get<DataGrid>(aForm, "grdStocks").CurrentRowIndex = 1;
                Click(aForm, "button6");
                Click(aForm, "button7");
            }
            aForm.Close();
            return aSeen;
        }

        public static DataTable Rows(frmOrderTrans aForm)
        {
            return Get<DataSet>(aForm, "aDataSet").Tables["ORDERTRANS"];
        }

        /// <summary>Types the text into the box and presses Enter.</summary>
        public static void Enter(Form aForm, string Box, string Value)
        {
            TextBox aBox = Get<TextBox>(aForm, Box);
            aBox.Text = Value;
            typeof(Control).GetMethod("OnKeyPress", All).Invoke(aBox, new object[] { new KeyPressEventArgs((char)13) });
        }

        /// <summary>Reads a barcode, sets the piece and presses "V".</summary>
        public static void AddLine(Form aForm, string Barcode, string Piece = "1")
        {
            Enter(aForm, "txtBarcode", Barcode);
            Get<TextBox>(aForm, "txtPiece").Text = Piece;
            Click(aForm, "button2");
        }

        /// <summary>Selects the row of a list dialog and presses "Seç".</summary>
        public static void Choose(Form aDialog, int Row)
        {
            Get<DataGrid>(aDialog, "grdList").CurrentRowIndex = Row;
            Click(aDialog, "btnSelect");
        }

        public static void Click(Form aForm, string Button)
        {
            Get<Button>(aForm, Button).PerformClick();
        }

        public static void Raise(Control aControl, string Method)
        {
            typeof(Control).GetMethod(Method, All).Invoke(aControl, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Hands each dialog or message box (or, with Modal false, each form) that opens while the
        /// returned watch runs to Handle; a failure in Handle closes that form and is thrown when
        /// the watch is disposed.
        /// </summary>
        public static IDisposable Dialogs(Action<Form> Handle, bool Modal = true)
        {
            return new Watch(Handle, Modal);
        }

        class Watch : IDisposable
        {
            Timer aTimer = new Timer { Interval = 100 };
            HashSet<Form> aSeen = new HashSet<Form>();
            Exception aError;

            public Watch(Action<Form> Handle, bool Modal)
            {
                aTimer.Tick += delegate
                {
                    foreach (Form aForm in Application.OpenForms)
                    {
                        if ((aForm.Modal || !Modal) && aSeen.Add(aForm))
                        {
                            try { Handle(aForm); }
                            catch (Exception E) { aError = aError ?? E; aForm.Close(); }
                            return;
                        }
                    }
                };
                aTimer.Start();
            }

            public void Dispose()
            {
                aTimer.Dispose();
                if (aError != null)
                    throw new Exception("Dialog", aError);
            }
        }

        /// <summary>The text of a message box, or null for another form.</summary>
        public static string Message(Form aForm)
        {
            FieldInfo aField = aForm.GetType().GetField("msgbox_text", All);
            return aField == null ? null : (string)aField.GetValue(aForm);
        }

        /// <summary>Records the text of each message box and closes it as its button for Result would.</summary>
        public static IDisposable Messages(List<string> Seen, DialogResult Result = DialogResult.OK)
        {
            return Dialogs(aForm => { Seen.Add(Message(aForm)); aForm.DialogResult = Result; });
        }
    }
}
