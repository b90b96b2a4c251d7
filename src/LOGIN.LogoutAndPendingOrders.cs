/*
 * Ends a user session and drives the pending-orders list on the LOGIN form. Logout and window
 * closing both clear the user's Logged flag through the shared con connection and uid, close the
 * child forms, and then either return to the sign-in panel or exit the application. The
 * pending-orders list is owner-drawn. SetupPendingOrderListView defines seven columns and hooks
 * the draw handlers, and LoadPendingOrders fills one row per order number, or a single "NO_ORDER"
 * placeholder row. The MouseClick handler turns clicks in columns 5 and 6 into a print preview or
 * the order entry form, and OpenChildForm, UpdateOpenFormsMenu and BringFormToFront show, list and
 * raise those child forms.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SALEPURCHASEMINIAPPLICATION.REPORT;

namespace SALEPURCHASEMINIAPPLICATION
{
    public partial class LOGIN : Form
    {
        /// <summary>
        /// Clears the shortcut keys of the master, transaction, bill and other menu items, so none
        /// of those key combinations can trigger a menu command; btnLOGOUT_Click calls it after
        /// returning to the sign-in panel.
        /// </summary>
        private void KEYNONE()
        {

            //MASTER//
            cOMPANYMODIFICATIONToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.None;
            cREATEUSERToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.None;
            uSERPERMISSIONToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.None;
            cHANGEPASSWORDToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.None;
            dATABASEBACKUPToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.None;
            dEFAULTFORMToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.None;
            rEFERENCESETUPToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.None;

            //OTHERS//
            lOGOUTToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.None;
            eXITToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.None;

            ///////////////////////////////////
            //TRANSACTION////
            cREATEPRODUCTToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.None;
            pARTYMASTERToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.None;
            gROUPMASTERoolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.None;
            sETHEADERFOOTERToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.None;
            bANKMASTERToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.None;
            oTHERMASTERToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.None;
            tAXCODESETUPToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.None;
            tAXSTRUCTUREToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.None;
            sETTLEMENTMASTERToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.None;

            //BILL//
            gENERATEBILLToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.None;
            qUOTATIONToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.None;
            pURCHASEENTRYToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.None;
            aRRECEIPTToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.None;
            aSPAYMENTToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.None;
            iNTERTRANSFERBANKToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.None;
            dELETEPURCHASEENTRYBULKToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.None;

        }
        //Logout Coding Start
        private void btnLOGOUT_Click(object sender, EventArgs e)
        {
            try
            {
                // Marks the current user (uid) as no longer logged in; the command is stored in
                // the shared cmd field and runs on the shared con connection.
                string Query = "update TELRONO_LOGIN set Logged='0' where User_Id=@User_Id";
                cmd = new SqlCommand(Query, con);
                cmd.Parameters.AddWithValue("@User_Id", uid);
                con.Open();
                cmd.ExecuteNonQuery();
                con.Close();

                // Force-close all opened child forms before logout
                closeAllActiveForm();

                // Hides panel2 and shows panel1 so the sign-in controls come back, then puts focus
                // in txtUID for the next user id.
                panel2.Visible = false;
                panel1.Visible = true;
                KEYNONE();
                this.Text = "Sutra POS(Mini Bill)-TELRONO TECH";
                txtUID.Focus();

            }

            catch (SqlException ex)
            {
                ex.ToString();

            }
            catch (Exception sysex)
            {
                sysex.ToString();
            }
            finally
            {
                // Closing an already closed SqlConnection does nothing, so this close only matters
                // when the update threw after con.Open had left the connection open.
                con.Close();
            }
        }

        private void LOGIN_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Only a user-initiated close resets the flag and exits. Application.Exit raises
                // FormClosing again with CloseReason.ApplicationExitCall, and this check keeps the
                // update and the exit from running a second time.
                if (e.CloseReason == CloseReason.UserClosing)
                {
                    string Query = "update TELRONO_LOGIN set Logged='0' where User_Id=@User_Id";
                    cmd = new SqlCommand(Query, con);
                    cmd.Parameters.AddWithValue("@User_Id", uid);
                    con.Open();
                    cmd.ExecuteNonQuery();
                    con.Close();

                    // applicationval is set to "deact" before closeAllActiveForm and
                    // Application.Exit run, so it already holds the new value while the child
                    // forms close.
                    applicationval = "deact";
                    closeAllActiveForm();

                    Application.Exit();
                }
            }

            catch (SqlException ex)
            {
                ex.ToString();

            }
            catch (Exception sysex)
            {
                sysex.ToString();
            }
            finally
            {
                con.Close();
            }
        }
        //Logout Coding End
        private void eXITToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing the form raises LOGIN_FormClosing, which carries out the logout update and
            // the application exit.
            this.Close();
        }
        private void txtContactInfo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every key press as handled throws away typed characters, Backspace included,
            // so the contact text cannot be changed from the keyboard.
            e.Handled = true;
        }

        private void txtContactInfo_KeyDown(Object sender, KeyEventArgs e)
        {
            // Delete produces no KeyPress character, so it is blocked here in KeyDown instead.
            if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
            }
        }
        private void btnSUBMITISSUETICKET_Click(object sender, EventArgs e)
        {
            string url = "https://support.example/Ticket/RetailSoftwareTicket";

            try
            {
                // Opens the support page address with the system's default handler for it.
                System.Diagnostics.Process.Start(url);
            }
            catch (System.ComponentModel.Win32Exception exp)
            {
                // Only a Win32Exception with this exact error code shows a message; any other
                // Win32Exception is caught and ignored without notice.
                if (exp.ErrorCode == -2147467259)
                {
                    MessageBox.Show(exp.Message);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }


        /// <summary>
        /// Prepares lvPendingOrders as an owner-drawn details grid. The seven columns are 855
        /// pixels wide in total, and their order fixes the indexes that the draw and click handlers
        /// test: 0 is the order number, 2 the amount, 5 VIEW and 6 OPEN.
        /// </summary>
        private void SetupPendingOrderListView()
        {
            lvPendingOrders.View = View.Details;
            lvPendingOrders.FullRowSelect = true;
            lvPendingOrders.GridLines = true;
            lvPendingOrders.MultiSelect = false;
            lvPendingOrders.HideSelection = false;

            

            lvPendingOrders.Font = new Font("Segoe UI", 11f, FontStyle.Regular);
            lvPendingOrders.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            // With OwnerDraw on, the list paints nothing itself, so headers, rows and cells appear
            // only through the three handlers attached below.
            lvPendingOrders.OwnerDraw = true;

            // Clearing first lets the method rebuild the same seven columns without duplicating
            // them.
            lvPendingOrders.Columns.Clear();

            lvPendingOrders.Columns.Add("ORDER NO", 160);
            lvPendingOrders.Columns.Add("CUSTOMER", 235);
            lvPendingOrders.Columns.Add("AMOUNT", 100);
            lvPendingOrders.Columns.Add("IN DATE", 100);
            lvPendingOrders.Columns.Add("OUT DATE", 100);
            lvPendingOrders.Columns.Add("VIEW", 80);
            lvPendingOrders.Columns.Add("OPEN", 80);

            lvPendingOrders.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(lvPendingOrders_DrawColumnHeader);
            lvPendingOrders.DrawItem += new DrawListViewItemEventHandler(lvPendingOrders_DrawItem);
            lvPendingOrders.DrawSubItem += new DrawListViewSubItemEventHandler(lvPendingOrders_DrawSubItem);
        }

        private void lvPendingOrders_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // Paints each header cell solid dark blue, then writes its caption in white bold text,
            // vertically centered and left aligned.
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(45, 85, 140)))
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }

            TextRenderer.DrawText(
                e.Graphics,
                e.Header.Text,
                new Font("Segoe UI", 10.5f, FontStyle.Bold),
                e.Bounds,
                Color.White,
                TextFormatFlags.VerticalCenter
            );
        }

        /// <summary>
        /// Draws nothing and leaves DrawDefault false, so whole-row painting is skipped and
        /// everything visible in a row comes from lvPendingOrders_DrawSubItem.
        /// </summary>
        private void lvPendingOrders_DrawItem(object sender, DrawListViewItemEventArgs e)
        {
            // No action required
        }
        private void lvPendingOrders_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // EMPTY ROW
            if (e.Item.Tag != null && e.Item.Tag.ToString() == "NO_ORDER")
            {
                // For the placeholder row only column 0 paints. Its rectangle is widened to the
                // full client width so "No Pending Order" centers across the whole list instead of
                // the 160 pixel first column, and every other cell returns without drawing.
                if (e.ColumnIndex == 0)
                {
                    Rectangle rect = e.Item.Bounds;
                    rect.Width = lvPendingOrders.ClientSize.Width;

                    TextRenderer.DrawText(
                        e.Graphics,
                        "No Pending Order",
                        new Font("Segoe UI", 16f, FontStyle.Bold),
                        rect,
                        Color.Gray,
                        TextFormatFlags.HorizontalCenter |
                        TextFormatFlags.VerticalCenter
                    );
                }

                return;
            }

            // Row background
            Color backColor;

            // Selection wins over striping. Otherwise even indexes are white and odd ones light
            // blue-gray, so rows 0, 1 and 2 come out white, tinted, white.
            if (e.Item.Selected)
            {
                backColor = Color.FromArgb(210, 225, 245);
            }
            else if (e.ItemIndex % 2 == 0)
            {
                backColor = Color.White;
            }
            else
            {
                backColor = Color.FromArgb(245, 248, 252);
            }

            // The background is painted for every cell, the button columns included, before
            // anything is drawn on top of it.
            using (SolidBrush brush = new SolidBrush(backColor))
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }

            // VIEW BUTTON
            if (e.ColumnIndex == 5)
            {
                // The button is the cell shrunk by 5 pixels on every side; an 80 by 35 cell gives
                // a 70 by 25 blue button at offset (5,5).
                Rectangle btn = new Rectangle(
                    e.Bounds.X + 5,
                    e.Bounds.Y + 5,
                    e.Bounds.Width - 10,
                    e.Bounds.Height - 10
                );

                using (SolidBrush brush = new SolidBrush(Color.FromArgb(52, 152, 219)))
                {
                    e.Graphics.FillRectangle(brush, btn);
                }

                TextRenderer.DrawText(
                    e.Graphics,
                    "VIEW",
                    new Font("Segoe UI", 9.5f, FontStyle.Bold),
                    btn,
                    Color.White,
                    TextFormatFlags.HorizontalCenter |
                    TextFormatFlags.VerticalCenter
                );

                return;
            }

            // OPEN BUTTON
            if (e.ColumnIndex == 6)
            {
                // Uses the same inset as the VIEW button, filled green; both buttons ignore the
                // sub-item text and always draw their fixed caption.
                Rectangle btn = new Rectangle(
                    e.Bounds.X + 5,
                    e.Bounds.Y + 5,
                    e.Bounds.Width - 10,
                    e.Bounds.Height - 10
                );

                using (SolidBrush brush = new SolidBrush(Color.FromArgb(46, 160, 67)))
                {
                    e.Graphics.FillRectangle(brush, btn);
                }

                TextRenderer.DrawText(
                    e.Graphics,
                    "OPEN",
                    new Font("Segoe UI", 9.5f, FontStyle.Bold),
                    btn,
                    Color.White,
                    TextFormatFlags.HorizontalCenter |
                    TextFormatFlags.VerticalCenter
                );

                return;
            }

            // TEXT CELLS
            Color textColor = Color.FromArgb(40, 40, 40);

            Font cellFont = new Font("Segoe UI", 11f, FontStyle.Regular);

            Font boldFont = new Font("Segoe UI", 11f, FontStyle.Bold);

            // Text cells are left aligned and cut with an ellipsis when the text is wider than the
            // column.
            TextFormatFlags flags =
                TextFormatFlags.EndEllipsis |
                TextFormatFlags.VerticalCenter;

            // CENTER AMOUNT COLUMN ONLY
            if (e.ColumnIndex == 2)
            {
                flags =
                    TextFormatFlags.EndEllipsis |
                    TextFormatFlags.HorizontalCenter |
                    TextFormatFlags.VerticalCenter;
            }

            // Column 0, the order number, uses the bold font; every other text cell uses the
            // regular 11 point font.
            TextRenderer.DrawText(
                e.Graphics,
                e.SubItem.Text,
                e.ColumnIndex == 0 ? boldFont : cellFont,
                e.Bounds,
                textColor,
                flags
            );
        }


        
        /// <summary>
        /// An image list whose images are 1 pixel wide and 35 pixels tall makes the details view
        /// size each row to fit that height, which leaves room for the 5 pixel button inset.
        /// </summary>
        private void SetListViewRowHeight()
        {
            ImageList imgList = new ImageList();
            imgList.ImageSize = new Size(1, 35); // 35px height
            lvPendingOrders.SmallImageList = imgList;
        }
        
        public void LoadPendingOrders()
        {
            // Records whether this call opened con, so the finally block closes the connection
            // only then and leaves a connection the caller already opened alone.
            bool openedHere = false;
            try
            {
                // Old rows are removed before the query, so on an error the list stays empty
                // rather than showing stale orders.
                lvPendingOrders.Items.Clear();

                // Groups the pending ('P') ORDER rows of the current session and firm by TH_No.
                // Amount and tax are summed with NULL counted as 0 and rounded to a whole number,
                // the earliest in-date and latest out-date are kept, and the newest orders come
                // first. For example, a line of 100.40 plus 18.07 tax and a line of 50 with no tax
                // give 168.47, returned as 168.
                string query = @"
    SELECT
        TH_No,
        MAX(TH_BillToName) AS TH_BillToName,

        ROUND(
            SUM(
                ISNULL(TH_Amount, 0) +
                ISNULL(TH_Tax, 0)
            ),
            0
        ) AS TotalAmount,

        MIN(TH_InDATE) AS TH_InDATE,
        MAX(TH_OUTDATE) AS TH_OUTDATE

    FROM TELRONO_TRIPHISTORY

    WHERE TH_THStatus = 'P'
      AND TH_Type = 'ORDER'
      AND Session = @Session
      AND Firm = @Firm

    GROUP BY
        TH_No

    ORDER BY
        MIN(TH_InDATE) DESC,
        TH_No DESC";

                using (SqlCommand cmd = new SqlCommand(query, con))
                {
                    // The session value comes from label13's text, trimmed, and the firm from the
                    // organization field.
                    cmd.Parameters.AddWithValue("@Session", label13.Text.Trim());
                    cmd.Parameters.AddWithValue("@Firm", organization);

                    if (con.State != System.Data.ConnectionState.Open)
                    {
                        con.Open();
                        openedHere = true;
                    }

                    using (SqlDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            // Each row gets seven cells in column order. The amount format "0.##"
                            // shows a rounded 168.00 as "168". The VIEW and OPEN texts are only
                            // filler, because the draw handler paints fixed captions over them.
                            ListViewItem item =
                                new ListViewItem(dr["TH_No"].ToString());

                            // CUSTOMER
                            item.SubItems.Add(
                                dr["TH_BillToName"].ToString());

                            // AMOUNT
                            item.SubItems.Add(
                                Convert.ToDecimal(
                                    dr["TotalAmount"])
                                .ToString("0.##"));

                            // IN DATE
                            item.SubItems.Add(
                                dr["TH_InDATE"] == DBNull.Value
                                ? ""
                                : Convert.ToDateTime(
                                    dr["TH_InDATE"])
                                .ToString("dd/MM/yyyy"));

                            // OUT DATE
                            item.SubItems.Add(
                                dr["TH_OUTDATE"] == DBNull.Value
                                ? ""
                                : Convert.ToDateTime(
                                    dr["TH_OUTDATE"])
                                .ToString("dd/MM/yyyy"));

                            // VIEW BUTTON
                            item.SubItems.Add("VIEW");

                            // OPEN BUTTON
                            item.SubItems.Add("OPEN");

                            // ORDER NO STORED INTO ROW
                            item.Tag = dr["TH_No"].ToString();

                            // The Tag set just above keeps the order number that the click handler
                            // passes to the print and entry forms.
                            lvPendingOrders.Items.Add(item);
                        }
                    }
                }

                // NO ORDER FOUND
                if (lvPendingOrders.Items.Count == 0)
                {
                    // When no order matched, a placeholder row is added with six empty sub-items,
                    // so it has the same seven cells as a data row.
                    ListViewItem emptyItem =
                        new ListViewItem("No Pending Order");

                    emptyItem.SubItems.Add("");
                    emptyItem.SubItems.Add("");
                    emptyItem.SubItems.Add("");
                    emptyItem.SubItems.Add("");
                    emptyItem.SubItems.Add("");
                    emptyItem.SubItems.Add("");

                    // The "NO_ORDER" tag is what both the draw handler and the click handler check
                    // to treat this row specially.
                    emptyItem.Tag = "NO_ORDER";

                    lvPendingOrders.Items.Add(emptyItem);
                }
            }

            catch (Exception ex)
            {
                // Any failure, a database error included, is shown with its message and stack
                // trace, and the finally block still runs afterwards.
                MessageBox.Show(
                    "Error in LoadPendingOrders:\n\n" +
                    ex.Message +
                    "\n\nStack Trace:\n" +
                    ex.StackTrace,
                    "Pending Order Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            finally
            {
                if (openedHere)
                {
                    con.Close();
                }
            }
        }



        private void lvPendingOrders_MouseClick(object sender, MouseEventArgs e)
        {
            // Hit testing gives the row and cell under the pointer; a click on the placeholder row
            // or outside any cell does nothing.
            ListViewHitTestInfo hit = lvPendingOrders.HitTest(e.Location);

            if (hit.Item != null && hit.Item.Tag != null && hit.Item.Tag.ToString() == "NO_ORDER")
            {
                return;
            }

            if (hit.Item == null || hit.SubItem == null)
                return;

            // Data rows carry their order number in Tag, set by LoadPendingOrders.
            string orderNo =
                hit.Item.Tag.ToString();

            // A sub-item's position in the row equals its column index, matching the column order
            // set in SetupPendingOrderListView.
            int columnIndex =
                hit.Item.SubItems.IndexOf(hit.SubItem);

            // VIEW BUTTON
            if (columnIndex == 5)
            {
                ViewPendingOrderReport(orderNo);
                return;
            }

            // OPEN BUTTON
            if (columnIndex == 6)
            {
                OpenOrderEntry(orderNo);
                return;
            }
        }
        private void OpenOrderEntry(string orderNo)
        {
            // One ORDERENTRY instance is reused; a new one is made only when none exists yet or
            // the previous one has been closed and disposed.
            if (oRDERENTRY == null || oRDERENTRY.IsDisposed)
            {
                oRDERENTRY = new ORDERENTRY();
                // An owned form stays above its owner, so the entry form stays above the LOGIN
                // form.
                oRDERENTRY.Owner = this;
                
                OpenChildForm(oRDERENTRY);

                // IMPORTANT:
                // Load existing order after popup opens
                oRDERENTRY.LoadExistingOrder(

                    orderNo,
                    orderformat,
                    label13,
                    organization,
                    organization);

                // Only a newly created form adds an entry to the Windows menu, so the menu is
                // rebuilt here and not when an existing form is reused.
                UpdateOpenFormsMenu();
            }
            else
            {
                // IMPORTANT:
                // Load order even if already open
                oRDERENTRY.LoadExistingOrder(
                    orderNo,
                    orderformat,
                    label13,
                    organization,
                    organization);

                // An existing form receives the new order number and is restored and raised
                // instead of being recreated.
                BringFormToFront(oRDERENTRY);
            }
        }
        private void ViewPendingOrderReport(string orderNo)
        {
            // Each click creates a separate print form, and its data is loaded before Show, so the
            // form opens with the order already filled in.
            ORDERPRINTFORM form = new ORDERPRINTFORM();

            form.GETLBILLDATA(
                orderNo,
                orderformat,
                label13,
                organization,
                organization);

            form.Show();
        }

        /// <summary>
        /// Rebuilds the Windows submenu from scratch, with one entry per open form other than
        /// LOGIN. Each caption is copied from the form's Text at the time of the call and does not
        /// follow later title changes.
        /// </summary>
        public void UpdateOpenFormsMenu()
        {
            // Clear previous submenu
            wINDOWSToolStripMenuItem.DropDownItems.Clear();

            foreach (Form form in Application.OpenForms)
            {
                if (form != this) // Don't include LOGIN form
                {
                    ToolStripMenuItem item = new ToolStripMenuItem(form.Text);

                    // The lambda captures the foreach variable, which is a fresh variable on each
                    // iteration in C#, so each menu entry raises its own form.
                    item.Click += (sender, e) =>
                    {
                        BringFormToFront(form);
                    };

                    wINDOWSToolStripMenuItem.DropDownItems.Add(item);
                }
            }
        }

        private void OpenChildForm(Form child)
        {
            child.Show();

            // The FormClosed handler is attached once, when the form is shown here.
            child.FormClosed += (sender, e) =>
            {
                // Bring the last visible open form to front (if any)
                this.BeginInvoke((Action)(() =>
                {
                    // The search runs inside BeginInvoke, so it happens after the close has
                    // finished, and the filter also leaves the child out. The last visible form in
                    // Application.OpenForms, which may be LOGIN itself, is then raised and
                    // activated.
                    Form lastOpenForm = Application.OpenForms
                        .Cast<Form>()
                        .Where(f => f != child && f.Visible)
                        .LastOrDefault();

                    if (lastOpenForm != null)
                    {
                        lastOpenForm.BringToFront();
                        lastOpenForm.Activate();
                    }
                }));
            };

        }

        private void BringFormToFront(Form targetForm)
        {
            // Null or disposed targets are ignored, and a minimized form is restored to Normal
            // first so it is visible before being raised.
            if (targetForm != null && !targetForm.IsDisposed)
            {
                if (targetForm.WindowState == FormWindowState.Minimized)
                {
                    targetForm.WindowState = FormWindowState.Normal;
                }

                targetForm.BringToFront();
                targetForm.Focus();
                targetForm.Activate();
                // After the WinForms calls, SetForegroundWindow is called with the form's window
                // handle as a further step to bring the window forward on the desktop.
                SetForegroundWindow(targetForm.Handle);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when disposing is true, while base.Dispose
            // is called in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
