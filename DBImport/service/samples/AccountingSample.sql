-- Sample destination catalog of the accounting product (extra_Logist): the tables its templates in
-- templates/extra_Logist write to and the accounting plug-in (PluginNS.Accounting.dll) reads.
-- Run it on an empty database; on the SQL Server stand-in that is the SQLite file
-- <DBIMPORT_SQLSERVER_ROOT>/<server>/AccountingSample.sqlite, e.g. sqlite3 AccountingSample.sqlite < AccountingSample.sql
-- companies (template Companies)
create table cmp (
    cmpcode int primary key,
    name varchar(100) not null,
    vat int
);
insert into cmp (cmpcode, name, vat) values (1, 'ALPHA AE', 94019245);
-- customers (template Customers); the plug-in refuses a VAT number already here
create table cust (
    custid int primary key,
    name varchar(100) not null,
    vat int
);
insert into cust (custid, name, vat) values (1, 'ALPHA AE', 94019245);
insert into cust (custid, name, vat) values (2, 'EPSILON OE', 87654320);
-- the last number given per counter; the plug-in numbers new customers from CUSTID (template Customers, PostDDL)
create table gcnt (
    cntid varchar(20) primary key,
    cntval int not null
);
insert into gcnt (cntid, cntval) values ('CUSTID', 2);
-- fixed assets (template Fixed assets); the plug-in refuses an asset code the company already has
create table asset (
    cmpcode int not null,
    ascode varchar(20) not null,
    asdsc varchar(100) not null,
    hmenarx datetime,
    posothta int,
    amount float,
    syntel float,
    hmaposapog datetime,
    aposvapog float
);
insert into asset (cmpcode, ascode, asdsc, hmenarx, posothta, amount, syntel, hmaposapog, aposvapog)
    values (1, 'PC01', 'COMPUTER', '2010-01-15 00:00:00', 1, 1200, 20, '1900-01-01 00:00:00', 0);
-- the accounts plan (template Accounts, plan type XX.XX.XXX in the sample project); the plug-in refuses an
-- account the company already has and wants the parent of a new one here or among the imported rows
create table acct (
    cmpcode int not null,
    lcode varchar(32) not null,
    ldesc varchar(100) not null,
    actype int,
    alexcluded int,
    cityvatdodtype int,
    custid int,
    flde3 int,
    fldvat int,
    fldvea int,
    fldvte int,
    isactive int,
    iscityvatdod int,
    isea int,
    istrn int,
    lcrdb int,
    lvat varchar(32),
    lvea varchar(32),
    msacode varchar(10),
    msaprc float,
    mscode varchar(10),
    msprc float,
    smk float,
    toarts int,
    vatperc float,
    vatperca float
);
insert into acct (cmpcode, lcode, ldesc, actype, alexcluded, isactive, istrn, toarts) values (1, '30', 'CUSTOMERS', 2, 1, 1, 0, 0);
insert into acct (cmpcode, lcode, ldesc, actype, alexcluded, isactive, istrn, toarts) values (1, '30.00', 'DOMESTIC CUSTOMERS', 2, 1, 1, 0, 0);
insert into acct (cmpcode, lcode, ldesc, actype, alexcluded, custid, isactive, istrn, toarts) values (1, '30.00.000', 'ALPHA AE', 2, 1, 1, 1, 1, 0);
-- the analytic accounts plan (template Analytic accounts, plan type XX.XX in the sample project)
create table acctal (
    cmpcode int not null,
    lcode varchar(32) not null,
    ldesc varchar(100) not null,
    isactive int,
    istrn int
);
insert into acctal (cmpcode, lcode, ldesc, isactive, istrn) values (1, '90', 'COST CENTRES', 1, 0);
-- the gross profit codes (mscode for sales, msacode for purchases) and their rates per period end
create table mskkt (
    mscode varchar(10) primary key,
    msacode varchar(10)
);
insert into mskkt (mscode, msacode) values ('01', 'A01');
create table mskkdt (
    mscode varchar(10) not null,
    enddate datetime not null,
    msprc float,
    msaprc float
);
insert into mskkdt (mscode, enddate, msprc, msaprc) values ('01', '2004-12-31 00:00:00', 10, 5);
-- the web addresses of the companies (template Web addresses)
create table urls (
    urlid varchar(20) not null,
    cmpcode int not null,
    url varchar(255)
);
insert into urls (urlid, cmpcode, url) values ('WEB', 1, 'http://www.example.com');
