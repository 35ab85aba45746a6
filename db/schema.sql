-- The database ManagementSystem expects, one per accounting book (T-SQL, as run on SQL Server).

CREATE TABLE OTB_SYS_Arguments (
    ArgumentClassID nvarchar(20) NOT NULL,
    ArgumentID nvarchar(20) NOT NULL,
    LanguageID nvarchar(10) NOT NULL,
    ArgumentValue nvarchar(100) NULL,
    OrderByValue int NOT NULL,
    PRIMARY KEY (ArgumentClassID, ArgumentID, LanguageID)
);

CREATE TABLE OTB_SYS_Organization (
    OrganizationID nvarchar(20) NOT NULL PRIMARY KEY,
    OrganizationName nvarchar(100) NULL,
    Effective char(1) NOT NULL DEFAULT 'Y'
);

CREATE TABLE OTB_SYS_Departments (
    DepartmentID nvarchar(20) NOT NULL PRIMARY KEY,
    DepartmentName nvarchar(100) NULL,
    DepartmentShortName nvarchar(50) NULL,
    ParentDepartmentID nvarchar(20) NULL,
    LevelOfDepartment int NOT NULL,
    OrderByValue int NOT NULL,
    Effective char(1) NOT NULL DEFAULT 'Y'
);

CREATE TABLE OTB_SYS_Members (
    MemberID nvarchar(20) NOT NULL PRIMARY KEY,
    MemberName nvarchar(50) NULL,
    EMail nvarchar(100) NULL,
    DepartmentID nvarchar(20) NULL,
    Effective char(1) NOT NULL DEFAULT 'Y',
    IsOutside char(1) NULL,
    ArriveDate datetime NULL,
    LeaveDate datetime NULL
);

CREATE TABLE OTB_SYS_MaxNumber (
    Type nvarchar(10) NOT NULL,
    CountYear int NOT NULL,
    CountMonth int NOT NULL,
    CountDay nvarchar(2) NOT NULL,
    CountMax int NOT NULL,
    CreateUser nvarchar(20) NULL,
    CreateDate datetime NULL,
    ModifyUser nvarchar(20) NULL,
    ModifyDate datetime NULL,
    PRIMARY KEY (Type, CountYear, CountMonth, CountDay)
);

CREATE TABLE OTB_HR_HRDetail (
    MemberID nvarchar(20) NOT NULL PRIMARY KEY,
    SID nvarchar(20) NULL,
    HR_Class nvarchar(20) NULL,
    CountSalary char(1) NULL,
    InsuranceSalary nvarchar(100) NULL,
    Salary nvarchar(100) NULL,
    Bonus nvarchar(100) NULL,
    SubSidy nvarchar(100) NULL,
    InsuranceLevel int NULL,
    Create_Date datetime NULL,
    Create_User nvarchar(20) NULL,
    Modify_Date datetime NULL,
    Modify_User nvarchar(20) NULL
);

CREATE TABLE OTB_HR_Insurance (
    GUIDCode char(36) NOT NULL PRIMARY KEY,
    InsuranceLevel int NULL,
    InsuranceAmountStart decimal(18,0) NULL,
    InsuranceAmountEnd decimal(18,0) NULL,
    C_LaborProtection decimal(18,0) NULL,
    S_LaborProtection decimal(18,0) NULL,
    C_HealthInsuranceAmount decimal(18,0) NULL,
    S_HealthInsuranceAmount decimal(18,0) NULL,
    RetirementAmount decimal(18,0) NULL,
    CreateDate datetime NULL,
    CreateUser nvarchar(20) NULL,
    ModifyDate datetime NULL,
    ModifyUser nvarchar(20) NULL
);

CREATE TABLE OTB_HR_CheckAttendance (
    SignID nvarchar(8) NOT NULL,
    MemberID char(20) NOT NULL,
    SignTime datetime NULL,
    SignOutTime datetime NULL,
    PRIMARY KEY (SignID, MemberID)
);

CREATE TABLE OTB_MNG_DayWork (
    EventID char(36) NOT NULL PRIMARY KEY,
    OrganizationID nvarchar(20) NULL,
    UserID nvarchar(20) NULL,
    Subject nvarchar(200) NULL,
    Description nvarchar(2000) NULL,
    StartDate datetime NULL,
    EndDate datetime NULL,
    IsPublic char(1) NULL,
    Skin nvarchar(20) NULL,
    Memo nvarchar(200) NULL,
    CreateUser nvarchar(20) NULL,
    CreateDate datetime NULL,
    ProjectNumber nvarchar(30) NULL,
    Worktype nvarchar(10) NULL,
    Comment nvarchar(2000) NULL,
    WeekPlanID nvarchar(36) NULL
);

CREATE TABLE OTB_FNC_AccountingSubjects (
    AccountingBookID nvarchar(20) NOT NULL,
    AccountingSubID nvarchar(20) NOT NULL,
    AccountingClass char(1) NULL,
    DCClass char(1) NULL,
    AccountingSubName nvarchar(100) NULL,
    ToCarry char(1) NULL,
    Memo nvarchar(500) NULL,
    CreateDate datetime NULL,
    CreateUser nvarchar(20) NULL,
    ModifyDate datetime NULL,
    ModifyUser nvarchar(20) NULL,
    PRIMARY KEY (AccountingBookID, AccountingSubID)
);

CREATE TABLE OTB_FNC_AccountingJournal (
    AccountingBookID nvarchar(20) NOT NULL,
    AccountingID nvarchar(20) NOT NULL,
    SeqNo int NOT NULL,
    AccountingDate datetime NULL,
    AccountingSubID nvarchar(20) NULL,
    AccountingSubName nvarchar(100) NULL,
    Memo nvarchar(500) NULL,
    Debit nvarchar(100) NULL,
    Credit nvarchar(100) NULL,
    ProjectNumber nvarchar(30) NULL,
    IsAutoImport char(1) NULL,
    ClosedAccounting char(1) NULL,
    CreateDate datetime NULL,
    CreateUser nvarchar(20) NULL,
    ModifyDate datetime NULL,
    ModifyUser nvarchar(20) NULL,
    PRIMARY KEY (AccountingBookID, AccountingID, SeqNo)
);

CREATE TABLE OTB_FNC_AccountingBookStatus (
    AccountingBookID nvarchar(20) NOT NULL,
    AccountingYear int NOT NULL,
    IsOpen char(1) NULL,
    CreateDate datetime NULL,
    CreateUser nvarchar(20) NULL,
    ModifyDate datetime NULL,
    ModifyUser nvarchar(20) NULL,
    PRIMARY KEY (AccountingBookID, AccountingYear)
);

CREATE TABLE OTB_FNC_AccountReceivable (
    AccountingBookID nvarchar(20) NULL,
    SalesOrderNo nvarchar(20) NULL,
    ProjectNumber nvarchar(30) NULL,
    ProjectCName nvarchar(200) NULL,
    ReceiptNo nvarchar(20) NULL,
    CustomerID nvarchar(36) NULL,
    CustomerName nvarchar(100) NULL,
    ActualReceiptDate datetime NULL,
    ReceiptAmount nvarchar(100) NULL,
    ReceiveStatus char(1) NULL,
    Memo nvarchar(500) NULL,
    CreateDate datetime NULL,
    CreateUser nvarchar(20) NULL,
    ModifyDate datetime NULL,
    ModifyUser nvarchar(20) NULL
);

CREATE TABLE OTB_FNC_AccountPayable (
    AccountingBookID nvarchar(20) NULL,
    SalesOrderNo nvarchar(20) NULL,
    ProjectNumber nvarchar(30) NULL,
    ProjectCName nvarchar(200) NULL,
    InvoiceNo nvarchar(20) NULL,
    CustomerID nvarchar(36) NULL,
    CustomerName nvarchar(100) NULL,
    ActualPaiedDate datetime NULL,
    PayAmount nvarchar(100) NULL,
    PayStatus char(1) NULL,
    Memo nvarchar(500) NULL,
    CreateDate datetime NULL,
    CreateUser nvarchar(20) NULL,
    ModifyDate datetime NULL,
    ModifyUser nvarchar(20) NULL
);

CREATE TABLE OTB_SAL_OrderList (
    AccountingBookID nvarchar(20) NULL,
    SalesOrderNo nvarchar(20) NOT NULL PRIMARY KEY,
    CustomerID nvarchar(36) NULL,
    ProjectNumber nvarchar(30) NULL,
    PayType char(1) NULL,
    OrderStatus char(1) NULL,
    CreateDate datetime NULL,
    CreateUser nvarchar(20) NULL,
    ModifyDate datetime NULL,
    ModifyUser nvarchar(20) NULL
);

CREATE TABLE OTB_SAL_OrderContent (
    SalesOrderNo nvarchar(20) NOT NULL,
    ItemNo nvarchar(10) NOT NULL,
    OrderContent nvarchar(20) NOT NULL DEFAULT '',
    UnitPrice nvarchar(100) NOT NULL DEFAULT '',
    Quantity nvarchar(100) NOT NULL DEFAULT '',
    Tax nvarchar(100) NOT NULL DEFAULT '',
    Memo nvarchar(500) NOT NULL DEFAULT '',
    CreateDate datetime NULL,
    CreateUser nvarchar(20) NULL,
    ModifyDate datetime NULL,
    ModifyUser nvarchar(20) NULL,
    PRIMARY KEY (SalesOrderNo, ItemNo)
);

CREATE TABLE OTB_SAL_OutSourcingContent (
    SalesOrderNo nvarchar(20) NOT NULL,
    ItemNo nvarchar(10) NOT NULL,
    OrderContent nvarchar(20) NOT NULL DEFAULT '',
    UnitPrice nvarchar(100) NOT NULL DEFAULT '',
    Quantity nvarchar(100) NOT NULL DEFAULT '',
    Memo nvarchar(500) NOT NULL DEFAULT '',
    CreateDate datetime NULL,
    CreateUser nvarchar(20) NULL,
    ModifyDate datetime NULL,
    ModifyUser nvarchar(20) NULL,
    PRIMARY KEY (SalesOrderNo, ItemNo)
);

CREATE TABLE OTB_SAL_ReceiptPlan (
    AccountingBookID nvarchar(20) NULL,
    SalesOrderNo nvarchar(20) NOT NULL,
    ReceiptNo nvarchar(20) NULL,
    ItemNo nvarchar(10) NULL,
    Phase int NULL,
    ReceiptItem nvarchar(20) NULL,
    ReceiptUnitPrice nvarchar(100) NULL,
    ReceiptQuantity nvarchar(100) NULL,
    RestReceipt nvarchar(100) NULL,
    ExpectedReceiptDate datetime NULL,
    ActualReceiptDate datetime NULL,
    ExpectedReceiptedDate datetime NULL,
    ActualReceiptedDate datetime NULL,
    ReceiptAmount nvarchar(100) NULL,
    Tax nvarchar(100) NULL,
    RestReceiptAmount nvarchar(100) NULL,
    Memo nvarchar(500) NULL,
    CreateDate datetime NULL,
    CreateUser nvarchar(20) NULL,
    ModifyDate datetime NULL,
    ModifyUser nvarchar(20) NULL
);

CREATE TABLE OTB_SAL_PayPlan (
    AccountingBookID nvarchar(20) NULL,
    SalesOrderNo nvarchar(20) NOT NULL,
    ItemNo nvarchar(10) NULL,
    PhaseNo int NULL,
    InvoiceNo nvarchar(20) NULL,
    PayItem nvarchar(20) NULL,
    PayUnitPrice nvarchar(100) NULL,
    PayQuantity nvarchar(100) NULL,
    RestPay nvarchar(100) NULL,
    ExpectedPayDate datetime NULL,
    ActualPayDate datetime NULL,
    PayAmount nvarchar(100) NULL,
    RestPayAmount nvarchar(100) NULL,
    Memo nvarchar(500) NULL,
    CreateDate datetime NULL,
    CreateUser nvarchar(20) NULL,
    ModifyDate datetime NULL,
    ModifyUser nvarchar(20) NULL
);

CREATE TABLE OTB_CRM_Customers (
    CustomerID nvarchar(36) NOT NULL PRIMARY KEY,
    CustomerName nvarchar(100) NULL,
    TaxNumber nvarchar(20) NULL
);

CREATE TABLE OTB_PRJ_ProjectInfo (
    ProjectNumber nvarchar(30) NOT NULL PRIMARY KEY,
    ProjectCName nvarchar(200) NULL,
    CustomerID nvarchar(36) NULL
);

CREATE TABLE OTB_PRJ_ProjectInfo_Closed (
    ProjectNumber nvarchar(30) NOT NULL PRIMARY KEY,
    ProjectCName nvarchar(200) NULL,
    CustomerID nvarchar(36) NULL
);

-- Every project with its customer and its order if it has one. A project without an order is
-- listed once for each book, so that a new order can be started for it in any book.
CREATE VIEW OVW_SAL_ProjectOrderList AS
SELECT G.OrganizationID AS AccountingBookID, ISNULL(O.SalesOrderNo, '') AS SalesOrderNo,
       P.CustomerID, C.CustomerName, P.ProjectNumber, P.ProjectCName,
       ISNULL(O.PayType, ' ') AS PayType, ISNULL(O.OrderStatus, ' ') AS OrderStatus, O.ModifyDate, O.ModifyUser
FROM OTB_PRJ_ProjectInfo P
CROSS JOIN OTB_SYS_Organization G
LEFT JOIN OTB_CRM_Customers C ON C.CustomerID = P.CustomerID
LEFT JOIN OTB_SAL_OrderList O ON O.ProjectNumber = P.ProjectNumber
WHERE (O.SalesOrderNo IS NULL OR O.AccountingBookID = G.OrganizationID);

CREATE VIEW OVW_SAL_ProjectOrderList_Closed AS
SELECT G.OrganizationID AS AccountingBookID, ISNULL(O.SalesOrderNo, '') AS SalesOrderNo,
       P.CustomerID, C.CustomerName, P.ProjectNumber, P.ProjectCName,
       ISNULL(O.PayType, ' ') AS PayType, ISNULL(O.OrderStatus, ' ') AS OrderStatus, O.ModifyDate, O.ModifyUser
FROM OTB_PRJ_ProjectInfo_Closed P
CROSS JOIN OTB_SYS_Organization G
LEFT JOIN OTB_CRM_Customers C ON C.CustomerID = P.CustomerID
LEFT JOIN OTB_SAL_OrderList O ON O.ProjectNumber = P.ProjectNumber
WHERE (O.SalesOrderNo IS NULL OR O.AccountingBookID = G.OrganizationID);

-- Cash-flow forecast items entered by hand (CashFlowForecastEdit).
CREATE TABLE OTB_FNC_CashFlowForecast (
    ForecastID char(36) NOT NULL PRIMARY KEY,
    AccountingBookID nvarchar(20) NOT NULL,
    ExpectedDate datetime NOT NULL,
    CashFlowType char(1) NOT NULL,
    Amount nvarchar(100) NOT NULL,
    CustomerID nvarchar(36) NULL,
    CustomerName nvarchar(100) NULL,
    ProjectNumber nvarchar(30) NULL,
    ProjectCName nvarchar(200) NULL,
    Memo nvarchar(500) NULL,
    CreateDate datetime NULL,
    CreateUser nvarchar(20) NULL,
    ModifyDate datetime NULL,
    ModifyUser nvarchar(20) NULL
);
