/*
 * Prints the current order as a bill through Crystal Reports, and handles a few small input events
 * on the order form. GETPRINT reads the header and footer settings and the contact details of the
 * firm chosen in cmbFIRM, then loads the order lines for txtREFERENCENO, then fills the report's
 * parameters and sends it to the default printer. It shares the form's adapter, dataset and table
 * fields, and the string fields it fills, with the rest of the form. Errors are shown in a message
 * box and the connection is closed in every case.
 */
namespace SALEPURCHASEMINIAPPLICATION
{
	using System;
	using System.Windows.Forms;
	using System.Data.SqlClient;
	using System.Data;
	using System.Management;
	using CrystalDecisions.CrystalReports.Engine;
	using CrystalDecisions.Shared;
	
	/// <summary>
	/// Summary description for ORDERENTRY.
	/// </summary>
	public partial class ORDERENTRY : System.Windows.Forms.Form
	{
		void GETPRINT()
		{
			try
			{
				sno="Developed by TELRONO - +91-0000000000";
				string selectcmd="select BILLHEADER,BILLFOOTER,OTHERINFO,IMAGEPATH,PRINTIMAGE from TELRONO_HEADERFOOTER" 
					+" where SUBFIRM=@SUBFIRM";
				// The shared adapter field is replaced for each query, and a new DataSet follows,
				// so earlier results never mix with these.
				da=new SqlDataAdapter(selectcmd,con);

				da.SelectCommand.Parameters.AddWithValue("@SUBFIRM",cmbFIRM.Text.Trim());

				ds=new DataSet();
				da.Fill(ds,"TELRONO_HEADERFOOTER");
				// Only the first matching row is used. If there is no row for the sub-firm, the
				// report gets blank header and footer text and a fixed logo path, with the image
				// turned off.
				if(ds.Tables["TELRONO_HEADERFOOTER"].Rows.Count>0)
				{
					bheader=ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["BILLHEADER"].ToString();
					bfooter=ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["BILLFOOTER"].ToString();
					otherinfo=ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["OTHERINFO"].ToString();
					imagepath=ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["IMAGEPATH"].ToString();
					// Convert.ToBoolean throws on a DBNull value, so a null PRINTIMAGE goes to the
					// general catch and nothing is printed.
					printimage=System.Convert.ToBoolean(ds.Tables["TELRONO_HEADERFOOTER"].Rows[0]["PRINTIMAGE"]);
				}
				else
				{
					bheader="";
					bfooter="";
					imagepath=@"C:\SPMISCELLANEOUSREPORTS\LOGO.jpg";
					printimage=false;
				}
				string selectcmd1="select Phone_No,Mobile_No,Email_Id,TIN_No,CST_No from TELRONO_FIRM"
					+" where Organization_Name=@Organization_Name";
				da=new SqlDataAdapter(selectcmd1,con);
				
				da.SelectCommand.Parameters.AddWithValue("@Organization_Name",cmbFIRM.Text.Trim());

				ds=new DataSet();
				da.Fill(ds,"TELRONO_ORGANIZATION");
				// The firm's phone, mobile, email and tax numbers come from the row whose
				// organization name matches the sub-firm text, or are blank if there is none.
				if(ds.Tables["TELRONO_ORGANIZATION"].Rows.Count>0)
				{
					phno=ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Phone_No"].ToString();
					mobno=ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Mobile_No"].ToString();
					emailid=ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["Email_Id"].ToString();
					gstinno=ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["TIN_No"].ToString();
					cstno=ds.Tables["TELRONO_ORGANIZATION"].Rows[0]["CST_No"].ToString();
				}
				else
				{
					phno="";
					mobno="";
					emailid="";
					gstinno="";
					cstno="";
				}
				// The INNER JOIN drops any order line whose bill-to party is missing; the sub-firm
				// header row is left joined. Ordering by TH_ID keeps report lines in stored order.
				string selectcmd2="SELECT TELRONO_TRIPHISTORY.TH_ID,TELRONO_TRIPHISTORY.TH_No,TELRONO_TRIPHISTORY.TH_ARReceiptNo, TELRONO_TRIPHISTORY.TH_Date, TELRONO_TRIPHISTORY.TH_HSNSAC,TELRONO_TRIPHISTORY.TH_TripType,TELRONO_TRIPHISTORY.TH_PARTICULAR,TELRONO_TRIPHISTORY.TH_RATE,TELRONO_TRIPHISTORY.TH_QUANTITY,TELRONO_TRIPHISTORY.TH_UOM,TELRONO_TRIPHISTORY.TH_TAXCODE,TELRONO_TRIPHISTORY.TH_DISCPER,TELRONO_TRIPHISTORY.TH_DISCAMT,TELRONO_TRIPHISTORY.TH_AMOUNT,TELRONO_TRIPHISTORY.TH_TAX,TELRONO_TRIPHISTORY.TH_TAXAMT,TELRONO_TRIPHISTORY.TH_NONTAXAMT,TELRONO_TRIPHISTORY.TH_TAXPER,TELRONO_TRIPHISTORY.TH_SGSTPER,TELRONO_TRIPHISTORY.TH_SGSTAMT,TELRONO_TRIPHISTORY.TH_CGSTPER,TELRONO_TRIPHISTORY.TH_CGSTAMT,TELRONO_TRIPHISTORY.TH_CESSPER,TELRONO_TRIPHISTORY.TH_CESSAMT,TELRONO_TRIPHISTORY.TH_ROUNDOFF,TELRONO_TRIPHISTORY.TH_GROSSAMOUNT,TELRONO_TRIPHISTORY.TH_VehicleProviderName,TELRONO_TRIPHISTORY.TH_VehicleNo,TELRONO_TRIPHISTORY.TH_INDATE,TELRONO_TRIPHISTORY.TH_OUTDATE,TELRONO_TRIPHISTORY.TH_THStatus,TELRONO_PARTYMASTER.PartyName,TELRONO_PARTYMASTER.MobileNo,TELRONO_PARTYMASTER.Address,TELRONO_PARTYMASTER.Area,TELRONO_PARTYMASTER.City,TELRONO_PARTYMASTER.State,TELRONO_PARTYMASTER.StateCode,TELRONO_PARTYMASTER.Pincode,TELRONO_PARTYMASTER.PanNo,TELRONO_PARTYMASTER.GSTIN,TELRONO_PARTYMASTER.CustomerType,TELRONO_HEADERFOOTER.PRINTIMAGE,TELRONO_HEADERFOOTER.LOGOIMAGE,TELRONO_HEADERFOOTER.PRINTSIGN,TELRONO_HEADERFOOTER.SIGNIMAGE"
					+" FROM TELRONO_TRIPHISTORY INNER JOIN TELRONO_PARTYMASTER ON TELRONO_TRIPHISTORY.TH_BillToId=TELRONO_PARTYMASTER.PartyId"
					+" LEFT JOIN TELRONO_HEADERFOOTER ON TELRONO_TRIPHISTORY.SubFirm=TELRONO_HEADERFOOTER.SUBFIRM"
					+" where TELRONO_TRIPHISTORY.TH_No=@TH_No and TELRONO_TRIPHISTORY.TH_Type=@TH_Type and TELRONO_TRIPHISTORY.Session=@Session"
					+" and TELRONO_TRIPHISTORY.SubFirm=@SubFirm and TELRONO_TRIPHISTORY.Firm=@Firm"
					+" order by TELRONO_TRIPHISTORY.TH_ID";
				da=new SqlDataAdapter(selectcmd2,con);
				
				// All five filters must match, with the type fixed to ORDER, so only lines of this
				// order in the current session and firm are printed.
				da.SelectCommand.Parameters.AddWithValue("@TH_No",txtREFERENCENO.Text.Trim());
				da.SelectCommand.Parameters.AddWithValue("@TH_Type","ORDER");
				da.SelectCommand.Parameters.AddWithValue("@Session",session);
				da.SelectCommand.Parameters.AddWithValue("@SubFirm",cmbFIRM.Text.Trim());
				da.SelectCommand.Parameters.AddWithValue("@Firm",organization);

				dt=new DataTable();
				da.Fill(dt);
				// With no matching lines, nothing is printed and no message appears.
				if(dt.Rows.Count>0)
				{
					ReportDocument objrpt = new ReportDocument();
						
					// billformat picks which .rpt layout file is loaded from the fixed report
					// folder.
					objrpt.Load(@"C:\SPMISCELLANEOUSREPORTS\"+billformat+".rpt");
					// The data source is set before the parameter values, and each parameter name
					// must exist in the loaded layout.
					objrpt.SetDataSource(dt);
					
					objrpt.SetParameterValue("FIRM",organization);
					objrpt.SetParameterValue("SUBFIRM",cmbFIRM.Text.Trim());
					objrpt.SetParameterValue("BILLHEADER",bheader);
					objrpt.SetParameterValue("BILLFOOTER",bfooter);
					objrpt.SetParameterValue("OTHERINFO",otherinfo);
                    objrpt.SetParameterValue("IMAGEPATH", imagepath);
					objrpt.SetParameterValue("PRINTIMAGE",printimage);
					objrpt.SetParameterValue("PHONENO",phno);
					objrpt.SetParameterValue("MOBILENO",mobno);
					objrpt.SetParameterValue("EMAILID",emailid);
					objrpt.SetParameterValue("FGSTINNO",gstinno);
					objrpt.SetParameterValue("SNO",sno);
                    System.Drawing.Printing.PrintDocument pd=new System.Drawing.Printing.PrintDocument();
					// A new PrintDocument starts with the system default printer, so its name
					// sends the report there.
					objrpt.PrintOptions.PrinterName = pd.PrinterSettings.PrinterName;
					// Prints one collated copy; start and end pages of 0 print every page.
					objrpt.PrintToPrinter(1, true, 0, 0);
					
					objrpt.Close();
					objrpt.Dispose();
				}
			}
			catch(SqlException sqe)
			{
				// SqlException comes before the general catch, because the reverse order would
				// never reach it.
				MessageBox.Show(sqe.Message,"ERROR 3877",
					MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"ERROR 3881",
					MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			finally
			{
				// Runs whether printing worked or failed. Closing a connection that is already
				// closed does nothing.
				con.Close();
			}
		}
		private void tsbBLP_Click(object sender, System.EventArgs e)
		{
			// The order lookup opens only once a customer id has been entered.
			if(!string.IsNullOrEmpty(txtCUSTOMERID.Text.Trim()))
			{
				helptext="Order Profile";
				ITEMBLSP sel=new ITEMBLSP(this);
				sel.LSP(helptext,txtCUSTOMERID,txtCUSTOMERNAME,mname,cmbFIRM,organization,session);
				sel.Show();
			}
		}

		private void cmbSTATUS_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Marking every key press as handled blocks typing, so the status can change only by
			// picking from the list.
			e.Handled=true;
		}
		
		private void cmbSTATUS_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == System.Windows.Forms.Keys.Delete)
			{
				// Delete is blocked as well, since KeyPress does not see it.
				e.Handled = true;
			}
		}

		private void mtbOrderDate_GotFocus(object sender, System.EventArgs e)
		{
			// Selecting the whole masked date on focus lets new typing replace it instead of
			// adding to it.
			mtbOrderDate.SelectAll();
		}

		private void mtbDeliveryDate_GotFocus(object sender, System.EventArgs e)
		{
			mtbDeliveryDate.SelectAll();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Form components are released only on an explicit dispose. The base class is disposed
			// on both paths.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	}
}
