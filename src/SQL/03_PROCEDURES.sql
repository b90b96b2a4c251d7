-- Stored procedures the program calls by name.
CREATE PROCEDURE GETCURRBILLSERIES @Transaction_Description nvarchar(100), @Session nvarchar(20), @SubFirm nvarchar(200), @Firm nvarchar(200),
    @CurrPrefix varchar(30) OUTPUT, @CurrNo varchar(30) OUTPUT
AS
BEGIN
    DECLARE @No int
    DECLARE @Auto int
    SET @CurrPrefix = ''
    SET @CurrNo = ''
    SELECT @CurrPrefix = ISNULL(Prefix, ''), @No = ISNULL(Reference_No, 1), @Auto = Ref_Auto FROM PCSNP_TRANSACTION
        WHERE Transaction_Description = @Transaction_Description AND SubFirm = @SubFirm AND Firm = @Firm AND (Session = @Session OR LTrnType = 'All')
    IF @Auto = 1
    BEGIN
        SET @CurrNo = CONVERT(varchar(30), @No)
        UPDATE PCSNP_TRANSACTION SET Reference_No = @No + 1
            WHERE Transaction_Description = @Transaction_Description AND SubFirm = @SubFirm AND Firm = @Firm AND (Session = @Session OR LTrnType = 'All')
    END
END
GO
CREATE PROCEDURE GETCURRPRREFERENCESERIES @Transaction_Description nvarchar(100), @Session nvarchar(20), @SubFirm nvarchar(200), @Firm nvarchar(200),
    @CurrPrefix varchar(30) OUTPUT, @CurrNo varchar(30) OUTPUT
AS
BEGIN
    DECLARE @No int
    DECLARE @Auto int
    SET @CurrPrefix = ''
    SET @CurrNo = ''
    SELECT @CurrPrefix = ISNULL(Prefix, ''), @No = ISNULL(Reference_No, 1), @Auto = Ref_Auto FROM PCSNP_TRANSACTION
        WHERE Transaction_Description = @Transaction_Description AND SubFirm = @SubFirm AND Firm = @Firm AND (Session = @Session OR LTrnType = 'All')
    IF @Auto = 1
    BEGIN
        SET @CurrNo = CONVERT(varchar(30), @No)
        UPDATE PCSNP_TRANSACTION SET Reference_No = @No + 1
            WHERE Transaction_Description = @Transaction_Description AND SubFirm = @SubFirm AND Firm = @Firm AND (Session = @Session OR LTrnType = 'All')
    END
END
GO
CREATE PROCEDURE GETCURRORDERSERIES @Transaction_Description nvarchar(100), @Session nvarchar(20), @SubFirm nvarchar(200), @Firm nvarchar(200),
    @CurrPrefix varchar(30) OUTPUT, @CurrNo varchar(30) OUTPUT
AS
BEGIN
    DECLARE @No int
    DECLARE @Auto int
    SET @CurrPrefix = ''
    SET @CurrNo = ''
    SELECT @CurrPrefix = ISNULL(Prefix, ''), @No = ISNULL(Reference_No, 1), @Auto = Ref_Auto FROM PCSNP_TRANSACTION
        WHERE Transaction_Description = @Transaction_Description AND SubFirm = @SubFirm AND Firm = @Firm AND (Session = @Session OR LTrnType = 'All')
    IF @Auto = 1
    BEGIN
        SET @CurrNo = CONVERT(varchar(30), @No)
        UPDATE PCSNP_TRANSACTION SET Reference_No = @No + 1
            WHERE Transaction_Description = @Transaction_Description AND SubFirm = @SubFirm AND Firm = @Firm AND (Session = @Session OR LTrnType = 'All')
    END
END
GO
CREATE PROCEDURE GETCURRQUOTATIONSERIES @Transaction_Description nvarchar(100), @Session nvarchar(20), @SubFirm nvarchar(200), @Firm nvarchar(200),
    @CurrPrefix varchar(30) OUTPUT, @CurrNo varchar(30) OUTPUT
AS
BEGIN
    DECLARE @No int
    DECLARE @Auto int
    SET @CurrPrefix = ''
    SET @CurrNo = ''
    SELECT @CurrPrefix = ISNULL(Prefix, ''), @No = ISNULL(Reference_No, 1), @Auto = Ref_Auto FROM PCSNP_TRANSACTION
        WHERE Transaction_Description = @Transaction_Description AND SubFirm = @SubFirm AND Firm = @Firm AND (Session = @Session OR LTrnType = 'All')
    IF @Auto = 1
    BEGIN
        SET @CurrNo = CONVERT(varchar(30), @No)
        UPDATE PCSNP_TRANSACTION SET Reference_No = @No + 1
            WHERE Transaction_Description = @Transaction_Description AND SubFirm = @SubFirm AND Firm = @Firm AND (Session = @Session OR LTrnType = 'All')
    END
END
GO
CREATE PROCEDURE SP_LEDGER_EXIST @Action nvarchar(10), @LedgerId nvarchar(50), @result varchar(50) OUTPUT
AS
BEGIN
    SET @result = 'Does Not Exist'
    IF EXISTS (SELECT PartyId FROM PCSNP_PARTYMASTER WHERE PartyId = @LedgerId)
        SET @result = 'Exist'
END
GO
CREATE PROCEDURE SP_LEDGERKEYUP @Action nvarchar(50), @SearchTerm nvarchar(200), @Session nvarchar(20) = NULL, @Firm nvarchar(200) = NULL
AS
BEGIN
    DECLARE @Starts nvarchar(210)
    DECLARE @Contains nvarchar(210)
    DECLARE @Org nvarchar(200)
    DECLARE @FirmState nvarchar(10)
    SET @Starts = @SearchTerm + '%'
    SET @Contains = '%' + @SearchTerm + '%'
    SELECT @Org = Organization_Name FROM TELRONO_ORGANIZATION WHERE User_Level = 'T'
    SELECT @FirmState = LEFT(ISNULL(TIN_No, ''), 2) FROM PCSNP_FIRM WHERE Organization_Name = @Org
    SET @FirmState = ISNULL(@FirmState, '')
    IF @Action = 'PARTICULAR'
    BEGIN
        SELECT PRODUCTNAME, UOM, HSN, SALERATE, PURRATE, QOH, TYPE FROM PCSNP_PRODUCTMASTER
            WHERE PRODUCTNAME LIKE @Contains ORDER BY PRODUCTNAME
        RETURN
    END
    IF @Action = 'LEDGER'
    BEGIN
        SELECT PartyId, PartyName, City, GroupType AS PType, GSTIN, State,
            CASE WHEN @FirmState = '' OR ISNULL(StateCode, '') = '' OR LEFT(StateCode, 2) = @FirmState THEN 'INTRA' ELSE 'INTER' END AS StateType
            FROM PCSNP_PARTYMASTER
            WHERE ISNULL(Status, '') <> 'InActive' AND PartyForm = 'PartyMaster' AND (PartyId LIKE @Starts OR PartyName LIKE @Contains)
            ORDER BY PartyName
        RETURN
    END
    SELECT PartyId, PartyName, MobileNo, City, GroupType AS PType, GSTIN, State,
        CASE WHEN @FirmState = '' OR ISNULL(StateCode, '') = '' OR LEFT(StateCode, 2) = @FirmState THEN 'INTRA' ELSE 'INTER' END AS StateType
        FROM PCSNP_PARTYMASTER
        WHERE ISNULL(Status, '') <> 'InActive' AND ISNULL(PartyForm, '') <> 'BankMaster' AND (PartyId LIKE @Starts OR PartyName LIKE @Contains)
        ORDER BY PartyName
END
GO
CREATE PROCEDURE SP_CONSIGNEE_LEDGERKEYUP @Action nvarchar(50), @PartyCode nvarchar(50), @SearchTerm nvarchar(200)
AS
BEGIN
    DECLARE @Starts nvarchar(210)
    DECLARE @Contains nvarchar(210)
    SET @Starts = @SearchTerm + '%'
    SET @Contains = '%' + @SearchTerm + '%'
    SELECT PId, PartyName, City, MobileNo, GSTIN FROM TELRONO_PARTYSHIPPEDMASTER
        WHERE PartyCode = @PartyCode AND (PId LIKE @Starts OR PartyName LIKE @Contains)
        ORDER BY PartyName
END
GO
CREATE PROCEDURE SP_MANAGEQOH @Action nvarchar(10), @PARTICULARNAME nvarchar(200), @imqoh nvarchar(50), @PARTICULARTYPE nvarchar(50) = NULL
AS
BEGIN
    UPDATE PCSNP_PRODUCTMASTER SET QOH = ISNULL(QOH, 0) - CONVERT(decimal(18,2), @imqoh) WHERE PRODUCTNAME = @PARTICULARNAME
END
GO
CREATE PROCEDURE SP_MANAGEPRQOH @Action nvarchar(10), @PARTICULARNAME nvarchar(200), @imqoh nvarchar(50), @PARTICULARTYPE nvarchar(50) = NULL
AS
BEGIN
    UPDATE PCSNP_PRODUCTMASTER SET QOH = ISNULL(QOH, 0) + CONVERT(decimal(18,2), @imqoh) WHERE PRODUCTNAME = @PARTICULARNAME
END
GO
CREATE PROCEDURE SP_MANAGEBBMQOH @Action nvarchar(10), @Bill_No nvarchar(50) = NULL, @ReferenceNo nvarchar(50) = NULL, @MachName nvarchar(100) = NULL,
    @Session nvarchar(20), @SubFirm nvarchar(200), @Firm nvarchar(200)
AS
BEGIN
    SET @ReferenceNo = ISNULL(@ReferenceNo, @Bill_No)
    UPDATE PCSNP_PRODUCTMASTER SET QOH = ISNULL(QOH, 0) + ISNULL((SELECT SUM(TH_QUANTITY) FROM PCSNP_TRIPHISTORY
        WHERE TH_PARTICULAR = PCSNP_PRODUCTMASTER.PRODUCTNAME AND TH_No = @ReferenceNo AND TH_Type = 'SALE' AND TH_THStatus <> 'D'
        AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm), 0)
    WHERE EXISTS (SELECT TH_ID FROM PCSNP_TRIPHISTORY WHERE TH_PARTICULAR = PCSNP_PRODUCTMASTER.PRODUCTNAME AND TH_No = @ReferenceNo
        AND TH_Type = 'SALE' AND TH_THStatus <> 'D' AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm)
END
GO
CREATE PROCEDURE SP_MANAGEPRBMQOH @Action nvarchar(10), @ReferenceNo nvarchar(50), @MachName nvarchar(100) = NULL,
    @Session nvarchar(20), @SubFirm nvarchar(200), @Firm nvarchar(200)
AS
BEGIN
    UPDATE PCSNP_PRODUCTMASTER SET QOH = ISNULL(QOH, 0) - ISNULL((SELECT SUM(TH_QUANTITY) FROM PCSNP_TRIPHISTORY
        WHERE TH_PARTICULAR = PCSNP_PRODUCTMASTER.PRODUCTNAME AND TH_No = @ReferenceNo AND TH_Type = 'PURCHASE' AND TH_THStatus <> 'D'
        AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm), 0)
    WHERE EXISTS (SELECT TH_ID FROM PCSNP_TRIPHISTORY WHERE TH_PARTICULAR = PCSNP_PRODUCTMASTER.PRODUCTNAME AND TH_No = @ReferenceNo
        AND TH_Type = 'PURCHASE' AND TH_THStatus <> 'D' AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm)
END
GO
CREATE PROCEDURE SP_CHECKTRANNO @CheckTableType nvarchar(100), @CheckColumnType nvarchar(100), @CheckColumnPos nvarchar(100),
    @CheckColumnLoc nvarchar(100), @CheckPos nvarchar(100), @CheckLocation nvarchar(100), @CheckSsn nvarchar(100),
    @CheckSubFirm nvarchar(100), @CheckFirm nvarchar(100), @TranLoc nvarchar(100), @CurrRefNo nvarchar(60),
    @Session nvarchar(20), @SubFirm nvarchar(200), @Firm nvarchar(200), @TEXTRETURN varchar(35) OUTPUT
AS
BEGIN
    SET @TEXTRETURN = ''
    IF @CheckTableType <> 'PCSNP_TRIPHISTORY'
        RETURN
    IF @CheckColumnType = 'TH_ARReceiptNo'
    BEGIN
        IF EXISTS (SELECT TH_ID FROM PCSNP_TRIPHISTORY WHERE TH_ARReceiptNo = @CurrRefNo AND TH_Type = @CheckPos
            AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm)
            SET @TEXTRETURN = 'Reference No. already exist'
    END
    ELSE
    BEGIN
        IF EXISTS (SELECT TH_ID FROM PCSNP_TRIPHISTORY WHERE TH_No = @CurrRefNo AND TH_Type = @CheckPos
            AND Session = @Session AND SubFirm = @SubFirm AND Firm = @Firm)
            SET @TEXTRETURN = 'Reference No. already exist'
    END
END
GO
CREATE PROCEDURE CALLSMSAPI @APIType nvarchar(50), @IsEnabled nvarchar(1), @SMSAPI varchar(1000) OUTPUT
AS
BEGIN
    SET @SMSAPI = ''
    SELECT @SMSAPI = SMSAPI FROM PCSNP_SMSAPI WHERE APIType = @APIType AND IsEnabled = @IsEnabled
END
GO
