-- The PostgreSQL database behind the SQL Server stand-in: the system table BusinessObject and the
-- tables that 002's sample objects map to, and the report site's Menus. Run on a fresh database by start.sh.
CREATE TABLE BusinessObject (
    ObjectCode varchar(50) NOT NULL PRIMARY KEY,
    ObjectName varchar(100),
    AutoKey integer NOT NULL DEFAULT 1,
    IsLog varchar(1),
    LogInst integer
);
INSERT INTO BusinessObject (ObjectCode, ObjectName, AutoKey, IsLog) VALUES
    ('SalesOrder', 'Sales Order', 1, 'N'),
    ('Users', 'Users', 1, 'N'),
    ('BusinessPartner', 'Business Partner', 1, 'N');

CREATE TABLE SalesOrder (
    DocEntry integer, DocNum varchar(50), ObjType varchar(50), Canceled varchar(1), Closed varchar(1),
    Creator integer, CreateDate timestamp, Updator integer, UpdateDate timestamp, Remarks varchar(254),
    DocStatus varchar(1), CardCode varchar(50), CardName varchar(100), DocDate timestamp,
    DocTotal numeric(19,6), IsPartDelivery varchar(1)
);
CREATE TABLE SalesOrderLines (
    DocEntry integer, LineNum integer, VisOrder integer, ObjType varchar(50), LineStatus varchar(1),
    Canceled varchar(1), Closed varchar(1), Creator integer, CreateDate timestamp, Updator integer,
    UpdateDate timestamp, Remarks varchar(254), ItemCode varchar(50), ItemName varchar(100),
    Price numeric(19,6), Quantity numeric(19,6), LineTotal numeric(19,6)
);
CREATE TABLE Users (
    DocEntry integer, UserCode varchar(50), UserName varchar(100), PassWord varchar(100),
    IsSupperUser varchar(1), ObjType varchar(50), Activated varchar(1), Creator integer,
    CreateDate timestamp, Updator integer, UpdateDate timestamp, Remarks varchar(254)
);
CREATE TABLE BusinessPartner (
    DocEntry integer, CardCode varchar(50), CardName varchar(100), CardType varchar(1),
    Comments varchar(254), ObjType varchar(50), Activated varchar(1), Creator integer,
    CreateDate timestamp, Updator integer, UpdateDate timestamp, Remarks varchar(254)
);
CREATE TABLE BusinessPartnerProperties (
    CardCode varchar(50), LineNum integer, VisOrder integer, PropertyCode varchar(50),
    PropertyName varchar(100), ObjType varchar(50), Creator integer, CreateDate timestamp,
    Updator integer, UpdateDate timestamp, Remarks varchar(254)
);

-- The report site's login (IxdeLin) and menu: a manager user and one report under a parent menu.
CREATE TABLE Menus (MenuUID integer NOT NULL, MenuName varchar(100), ParentUID integer NOT NULL DEFAULT 0);
INSERT INTO Users (DocEntry, UserCode, UserName, PassWord, IsSupperUser, ObjType, Activated)
    VALUES (1, 'manager', 'Manager', 'manager', 'Y', 'Users', 'Y');
INSERT INTO Menus (MenuUID, MenuName, ParentUID) VALUES (1, 'Reports', 0), (2, 'SalesReport', 1);
