-- Tables of the program's database (SQL Server). Run first; 02 to 04 follow in name order.
CREATE TABLE PCSNP_TRIPHISTORY (
    TH_ID int IDENTITY(1,1) PRIMARY KEY,
    TH_Prefix nvarchar(30), TH_No nvarchar(50), TH_ARReceiptNo nvarchar(50), TH_InwardInvoiceNo nvarchar(50),
    TH_Date datetime, TH_ENTRYDATE datetime, TH_AddDate datetime, TH_ModifyDate datetime, TH_INDATE datetime, TH_OUTDATE datetime,
    TH_BillToId nvarchar(50), TH_BillToName nvarchar(200), TH_FPartyId nvarchar(50), TH_FPartyName nvarchar(200),
    TH_VaraiPavti bit, TH_VehicleNo nvarchar(20), TH_VehicleProviderName nvarchar(100), TH_PType nvarchar(100),
    TH_SNO int, TH_PARTICULAR nvarchar(200), TH_HSNSAC nvarchar(20), TH_SHORTNAME nvarchar(50), TH_UOM nvarchar(20),
    TH_MRP decimal(18,2), TH_RATE decimal(18,2), TH_QUANTITY decimal(18,2), TH_DISCPER decimal(18,2), TH_DISCAMT decimal(18,2),
    TH_AMOUNT decimal(18,2), TH_TAXCODE nvarchar(50), TH_TAXPER decimal(18,2), TH_TAXAMT decimal(18,2), TH_NONTAXAMT decimal(18,2),
    TH_TAX decimal(18,2), TH_SGSTPER decimal(18,2), TH_SGSTAMT decimal(18,2), TH_CGSTPER decimal(18,2), TH_CGSTAMT decimal(18,2),
    TH_IGSTAMT decimal(18,2), TH_CESSPER decimal(18,2), TH_CESSAMT decimal(18,2), TH_ROUNDOFF decimal(18,2),
    TH_DR decimal(18,2), TH_CR decimal(18,2), TH_GROSSAMOUNT decimal(18,2),
    TH_ISTDS bit, TH_TDSPER decimal(18,2), TH_TDSAMT decimal(18,2), TH_TDSROUNDOFF decimal(18,2),
    TH_TDAYTRIP decimal(18,2), TH_DAYTRIP decimal(18,2), TH_CFT decimal(18,2), TH_TOTALCFT decimal(18,2),
    TH_TripType nvarchar(50), TH_THStatus nvarchar(1), TH_Uid nvarchar(100), TH_CUid nvarchar(100), TH_MUid nvarchar(100),
    TH_ISLEDGER bit, TH_Type nvarchar(20), TH_Remark nvarchar(500),
    Session nvarchar(20), SubFirm nvarchar(200), Firm nvarchar(200)
)
GO
CREATE TABLE PCSNP_SETTBILLMASTER (
    SETTBANKID nvarchar(50), SETTBANKNAME nvarchar(200), SETTOBANKID nvarchar(50), SETTOBANKNAME nvarchar(200),
    SETTDBTYPE nvarchar(20), SETTDBHEAD nvarchar(100), SETTFORM nvarchar(50), SETTBILLNO nvarchar(50), SETTBILLPVID nvarchar(50),
    SETTBILLDATE datetime, SETTBILLMODE nvarchar(50), SETTBILLAMOUNT decimal(18,2), SETTCHEQUE nvarchar(50),
    SETTCHEQUEDATE datetime, SETTPAYMENTDATE datetime, SETTREMARK nvarchar(500), SETTBILLSTATUS nvarchar(20),
    Session nvarchar(20), Firm nvarchar(200)
)
GO
CREATE TABLE PCSNP_PARTYMASTER (
    PartyId nvarchar(50), PartyName nvarchar(200), MobileNo nvarchar(20), Address nvarchar(500), Area nvarchar(100),
    City nvarchar(100), State nvarchar(100), StateCode nvarchar(10), Pincode nvarchar(10), PanNo nvarchar(20), GSTIN nvarchar(20),
    CustomerType nvarchar(50), GroupType nvarchar(100), PartyForm nvarchar(50), Status nvarchar(20)
)
GO
CREATE TABLE TELRONO_PARTYSHIPPEDMASTER (
    PId nvarchar(50), PartyCode nvarchar(50), PartyName nvarchar(200), MobileNo nvarchar(20), Address nvarchar(500), Area nvarchar(100),
    City nvarchar(100), State nvarchar(100), StateCode nvarchar(10), Pincode nvarchar(10), PanNo nvarchar(20), GSTIN nvarchar(20),
    CustomerType nvarchar(50)
)
GO
CREATE TABLE TELRONO_POPNBAL (
    OpnPCode nvarchar(50), OpnBalType nvarchar(10), OpnDebit decimal(18,2), OpnCredit decimal(18,2), OpnActive nvarchar(10),
    OpnSession nvarchar(20), OpnSubFirm nvarchar(200), OpnFirm nvarchar(200)
)
GO
CREATE TABLE PCSNP_GROUPMASTER (GroupId int IDENTITY(1,1) PRIMARY KEY, GroupName nvarchar(100))
GO
CREATE TABLE PCSNP_PRODUCTMASTER (
    PRODUCTNAME nvarchar(200), HSN nvarchar(20), UOM nvarchar(20), PURTAX nvarchar(50), TAX nvarchar(50), MRP decimal(18,2),
    PURRATE decimal(18,2), SALERATE decimal(18,2), DISCPER decimal(18,2), QOH decimal(18,2), TYPE nvarchar(50)
)
GO
CREATE TABLE PCSNP_TAXSTRUCTURE (
    S_No int IDENTITY(1,1) PRIMARY KEY, Tax_Structure_Code nvarchar(50), Tax_Serial_No int, Tax_Code nvarchar(50),
    Factor decimal(18,2), TaxOn nvarchar(50), STax nvarchar(50), Cummulative_Type nvarchar(50), Tax_Type nvarchar(50),
    TaxOnDiscount nvarchar(50), Status nvarchar(20)
)
GO
CREATE TABLE PCSNP_SETTLEMENTMODE (SettlementId int IDENTITY(1,1) PRIMARY KEY, SettlementMode nvarchar(50))
GO
CREATE TABLE TELRONO_ORGANIZATION (
    Organization_Name nvarchar(200), User_Level nvarchar(10), Location nvarchar(100), Expiry_Date nvarchar(200),
    Phone_No nvarchar(50), Mobile_No nvarchar(50), Supervisor_PWD nvarchar(200), CPrintText nvarchar(500)
)
GO
CREATE TABLE PCSNP_FIRM (
    Organization_Name nvarchar(200), Phone_No nvarchar(50), Mobile_No nvarchar(50), Email_Id nvarchar(100),
    TIN_No nvarchar(50), CST_No nvarchar(50)
)
GO
CREATE TABLE TELRONO_HEADERFOOTER (
    SUBFIRM nvarchar(200), BILLHEADER nvarchar(4000), BILLFOOTER nvarchar(4000), OTHERINFO nvarchar(4000),
    IMAGEPATH nvarchar(500), PRINTIMAGE bit, LOGOIMAGE varbinary(max), PRINTSIGN bit, SIGNIMAGE varbinary(max)
)
GO
CREATE TABLE PCSNP_SESSION (
    Session nvarchar(20), StartDate datetime, EndDate datetime, SsnType nvarchar(5), FileName nvarchar(260),
    Status nvarchar(5), Firm nvarchar(200)
)
GO
CREATE TABLE PCSNP_DRIVE (Drive nvarchar(260))
GO
CREATE TABLE PCSNP_TRANSACTION (
    Transaction_Type nvarchar(20), Transaction_Description nvarchar(100), LTrnType nvarchar(10), Reference_No int,
    Transaction_Location nvarchar(100), Prefix nvarchar(30), Ref_Auto int, Session nvarchar(20), SubFirm nvarchar(200), Firm nvarchar(200)
)
GO
CREATE TABLE PCSNP_PRETRANSACTIONTYPE (
    PreTransaction_Type nvarchar(100), TrnType nvarchar(10), PrefixType nvarchar(1),
    CheckTableType nvarchar(100), CheckColumnType nvarchar(100), CheckColumnPos nvarchar(100), CheckColumnLoc nvarchar(100),
    CheckPos nvarchar(100), CheckLocation nvarchar(100), CheckSsn nvarchar(100), CheckSubFirm nvarchar(100), CheckFirm nvarchar(100)
)
GO
CREATE TABLE TELRONO_LOGIN (
    User_Id nvarchar(200), Password nvarchar(200), User_Name nvarchar(100), Type nvarchar(10), Status nvarchar(10), Logged nvarchar(1)
)
GO
CREATE TABLE TELRONO_CREATEUSER (UserId nvarchar(100), Expiry_Date datetime, Status nvarchar(10))
GO
CREATE TABLE PCSNP_USERPERMISSION (UserId nvarchar(100), MenuName nvarchar(100), IsActive bit, IsTrue bit)
GO
CREATE TABLE TELRONO_DEFAULTFORM (FormType nvarchar(100), FormName nvarchar(100))
GO
CREATE TABLE PCSNP_SMSAPI (APIType nvarchar(50), SMSAPI nvarchar(1000), IsEnabled bit)
GO
CREATE TABLE AUTOENROLL (
    Machine_Name nvarchar(100), MachineUId nvarchar(200), Enroll_No nvarchar(200), Firm nvarchar(200), Location nvarchar(100),
    ExpiryDate nvarchar(200), BegDays int, Message nvarchar(4000), BalAmount nvarchar(50), Status nvarchar(200),
    ActiveFlash nvarchar(200), ActiveSms nvarchar(200), UActive nvarchar(200), LFTLIC nvarchar(200), ActiveInfo nvarchar(200),
    ActiveFTPInfo nvarchar(200), ActiveAdminLicF nvarchar(200), ActiveExpMsg nvarchar(200)
)
GO
