-- Rows a new install needs: organization, sub-firm, session, owner user, document series, taxes, settings.
INSERT INTO TELRONO_ORGANIZATION (Organization_Name, User_Level, Location, Phone_No, Mobile_No) VALUES ('DEMO ENTERPRISES', 'T', 'MAIN', '', '')
INSERT INTO PCSNP_FIRM (Organization_Name, Phone_No, Mobile_No, Email_Id, TIN_No, CST_No) VALUES ('DEMO ENTERPRISES', '', '', '', '', '')
INSERT INTO TELRONO_HEADERFOOTER (SUBFIRM, BILLHEADER, BILLFOOTER, OTHERINFO, IMAGEPATH, PRINTIMAGE, PRINTSIGN) VALUES ('DEMO ENTERPRISES', 'DEMO ENTERPRISES', 'THANK YOU', '', '', 0, 0)
INSERT INTO PCSNP_SESSION (Session, StartDate, EndDate, SsnType, FileName, Status, Firm) VALUES ('2026-2027', '2026-04-01', '2027-03-31', 'AS', '', 'True', 'DEMO ENTERPRISES')
INSERT INTO TELRONO_LOGIN (User_Id, Password, User_Name, Type, Status, Logged) VALUES ('OWNER', 'tCwnEcIGQ3JPCqhkXoQD0w==', 'OWNER', 'T', 'Active', '0')
INSERT INTO TELRONO_CREATEUSER (UserId, Expiry_Date, Status) VALUES ('OWNER', '2099-12-31', 'Active')
INSERT INTO PCSNP_USERPERMISSION (UserId, MenuName, IsActive, IsTrue) VALUES
('OWNER', 'COMPANY MODIFICATION', 1, 1),
('OWNER', 'CREATE USER', 1, 1),
('OWNER', 'USER PERMISSION', 1, 1),
('OWNER', 'CHANGE PASSWORD', 1, 1),
('OWNER', 'DATABASE BACKUP', 1, 1),
('OWNER', 'REFERENCE SETUP', 1, 1),
('OWNER', 'CREATE PRODUCT', 1, 1),
('OWNER', 'GROUP/SUBGROUP MASTER', 1, 1),
('OWNER', 'SET HEADER & FOOTER', 1, 1),
('OWNER', 'PARTY MASTER', 1, 1),
('OWNER', 'BANK MASTER', 1, 1),
('OWNER', 'OTHER MASTER', 1, 1),
('OWNER', 'TAX CODE SETUP', 1, 1),
('OWNER', 'TAX STRUCTURE', 1, 1),
('OWNER', 'SETTLEMENT MASTER', 1, 1),
('OWNER', 'GENERATE BILL', 1, 1),
('OWNER', 'QUOTATION', 1, 1),
('OWNER', 'PURCHASE ENTRY', 1, 1),
('OWNER', 'RECEIPT VOUCHER', 1, 1),
('OWNER', 'PAYMENT VOUCHER', 1, 1),
('OWNER', 'INTER TRANSFER(BANK)', 1, 1),
('OWNER', 'DELETE PURCHASE ENTRY(BULK)', 1, 1),
('OWNER', 'ISSUE/PURCHASE REPORT', 1, 1),
('OWNER', 'C/D OUTSTANDING REPORT', 1, 1),
('OWNER', 'PARTY OUTSTANDING REPORT', 1, 1),
('OWNER', 'BANK OUTSTANDING REPORT', 1, 1),
('OWNER', 'QUOTATION REPORT', 1, 1),
('OWNER', 'SALE REPORT', 1, 1),
('OWNER', 'TAX COLLECTION REPORT', 1, 1),
('OWNER', 'GST SALE TO EXCEL', 1, 1),
('OWNER', 'GST PURCHASE TO EXCEL', 1, 1),
('OWNER', 'GST SESSION PURCHASE TO EXCEL', 1, 1),
('OWNER', 'CASH BOOK REPORT', 1, 1),
('OWNER', 'RECEIPT VOUCHER REPORT', 1, 1),
('OWNER', 'PAYMENT VOUCHER REPORT', 1, 1),
('OWNER', 'TRANSFER BALANCE', 1, 1),
('OWNER', 'SESSION', 1, 1)
GO
INSERT INTO PCSNP_PRETRANSACTIONTYPE (PreTransaction_Type, TrnType, PrefixType, CheckTableType, CheckColumnType, CheckColumnPos, CheckColumnLoc, CheckPos, CheckLocation, CheckSsn, CheckSubFirm, CheckFirm) VALUES
('B- Bill', 'Ssn', 'Y', 'PCSNP_TRIPHISTORY', 'TH_No', 'TH_Type', '', 'SALE', '', 'Session', 'SubFirm', 'Firm'),
('PR- PR Reference', 'Ssn', 'Y', 'PCSNP_TRIPHISTORY', 'TH_No', 'TH_Type', '', 'PURCHASE', '', 'Session', 'SubFirm', 'Firm'),
('O- Order', 'Ssn', 'Y', 'PCSNP_TRIPHISTORY', 'TH_No', 'TH_Type', '', 'ORDER', '', 'Session', 'SubFirm', 'Firm'),
('Q- Quotation', 'Ssn', 'Y', 'PCSNP_TRIPHISTORY', 'TH_No', 'TH_Type', '', 'QUOTATION', '', 'Session', 'SubFirm', 'Firm'),
('R- Receipt', 'Ssn', 'Y', 'PCSNP_TRIPHISTORY', 'TH_ARReceiptNo', 'TH_Type', '', 'RECEIPT', '', 'Session', 'SubFirm', 'Firm'),
('P- Payment', 'Ssn', 'Y', 'PCSNP_TRIPHISTORY', 'TH_ARReceiptNo', 'TH_Type', '', 'PAYMENT', '', 'Session', 'SubFirm', 'Firm')
INSERT INTO PCSNP_TRANSACTION (Transaction_Type, Transaction_Description, LTrnType, Reference_No, Transaction_Location, Prefix, Ref_Auto, Session, SubFirm, Firm) VALUES
('B-', 'Bill', 'Ssn', 1, 'MAIN', 'B-', 1, '2026-2027', 'DEMO ENTERPRISES', 'DEMO ENTERPRISES'),
('PR-', 'PR Reference', 'Ssn', 1, 'MAIN', 'PR-', 1, '2026-2027', 'DEMO ENTERPRISES', 'DEMO ENTERPRISES'),
('O-', 'Order', 'Ssn', 1, 'MAIN', 'O-', 1, '2026-2027', 'DEMO ENTERPRISES', 'DEMO ENTERPRISES'),
('Q-', 'Quotation', 'Ssn', 1, 'MAIN', 'Q-', 1, '2026-2027', 'DEMO ENTERPRISES', 'DEMO ENTERPRISES'),
('R-', 'Receipt', 'Ssn', 1, 'MAIN', 'R-', 1, '2026-2027', 'DEMO ENTERPRISES', 'DEMO ENTERPRISES'),
('P-', 'Payment', 'Ssn', 1, 'MAIN', 'P-', 1, '2026-2027', 'DEMO ENTERPRISES', 'DEMO ENTERPRISES')
GO
INSERT INTO PCSNP_TAXSTRUCTURE (Tax_Structure_Code, Tax_Serial_No, Tax_Code, Factor, TaxOn, STax, Cummulative_Type, Tax_Type, TaxOnDiscount, Status) VALUES
('SGST2.5', 0, 'SGST', 2.50, 'On Discounted Value', 'Extra', 'Percentage', 'T-Taxable', 'N', 'Active'),
('SGST6', 0, 'SGST', 6.00, 'On Discounted Value', 'Extra', 'Percentage', 'T-Taxable', 'N', 'Active'),
('SGST9', 0, 'SGST', 9.00, 'On Discounted Value', 'Extra', 'Percentage', 'T-Taxable', 'N', 'Active'),
('SGST14', 0, 'SGST', 14.00, 'On Discounted Value', 'Extra', 'Percentage', 'T-Taxable', 'N', 'Active'),
('GST5', 1, 'GST', 2.50, 'On Tax', 'Extra', 'Percentage', 'T-Taxable', 'N', 'Active'),
('GST12', 2, 'GST', 6.00, 'On Tax', 'Extra', 'Percentage', 'T-Taxable', 'N', 'Active'),
('GST18', 3, 'GST', 9.00, 'On Tax', 'Extra', 'Percentage', 'T-Taxable', 'N', 'Active'),
('GST28', 4, 'GST', 14.00, 'On Tax', 'Extra', 'Percentage', 'T-Taxable', 'N', 'Active'),
('IGST5', 0, 'IGST', 5.00, 'On Discounted Value', 'Extra', 'Percentage', 'T-Taxable', 'N', 'Active'),
('IGST12', 0, 'IGST', 12.00, 'On Discounted Value', 'Extra', 'Percentage', 'T-Taxable', 'N', 'Active'),
('IGST18', 0, 'IGST', 18.00, 'On Discounted Value', 'Extra', 'Percentage', 'T-Taxable', 'N', 'Active'),
('IGST28', 0, 'IGST', 28.00, 'On Discounted Value', 'Extra', 'Percentage', 'T-Taxable', 'N', 'Active'),
('NT', 0, 'NT', 0.00, 'On Discounted Value', 'Extra', 'Percentage', 'N-NonTaxable', 'N', 'Active')
GO
INSERT INTO TELRONO_DEFAULTFORM (FormType, FormName) VALUES ('GST PURCHASE TO EXCEL', 'GSTPURCHASETOEXCELONE'), ('RECEIPT VOUCHER', 'RECEIPTVOUCHERONE'), ('PAYMENT VOUCHER', 'PAYMENTVOUCHERONE')
INSERT INTO PCSNP_SETTLEMENTMODE (SettlementMode) VALUES ('CASH'), ('CHEQUE'), ('NEFT/RTGS'), ('UPI')
INSERT INTO PCSNP_GROUPMASTER (GroupName) VALUES ('SUNDRY DEBTORS'), ('SUNDRY CREDITORS')
INSERT INTO PCSNP_DRIVE (Drive) VALUES ('backup/')
GO
