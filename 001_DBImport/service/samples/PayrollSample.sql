-- Sample destination catalog of the payroll product (Misthodosia): the tables its templates in
-- templates/Misthodosia write to and read their value lists from.
-- Run it on an empty database; on the SQL Server stand-in that is the SQLite file
-- <DBIMPORT_SQLSERVER_ROOT>/<server>/PayrollSample.sqlite, e.g. sqlite3 PayrollSample.sqlite < PayrollSample.sql
create table cmp (
    id_cmp integer primary key,
    name varchar(100) not null,
    vat int,
    is_main int not null,
    cod_ypokat varchar(4),
    descr varchar(50),
    cmp_kind int,
    nomikh_morfh varchar(10)
);
-- the branches of the companies (template Companies, AfterDDL)
create table cmp_ypokat (
    id_cmp int not null,
    cod_ypokat varchar(4) not null,
    descr varchar(50)
);
-- value list of cmp.nomikh_morfh
create table nomikes_morfes (
    code varchar(10) primary key,
    descr varchar(60) not null
);
insert into nomikes_morfes (code, descr) values ('AE', 'ΑΝΩΝΥΜΗ ΕΤΑΙΡΕΙΑ');
insert into nomikes_morfes (code, descr) values ('EPE', 'ΕΤΑΙΡΕΙΑ ΠΕΡΙΟΡΙΣΜΕΝΗΣ ΕΥΘΥΝΗΣ');
insert into nomikes_morfes (code, descr) values ('OE', 'ΟΜΟΡΡΥΘΜΗ ΕΤΑΙΡΕΙΑ');
insert into nomikes_morfes (code, descr) values ('EE', 'ΕΤΕΡΟΡΡΥΘΜΗ ΕΤΑΙΡΕΙΑ');
-- shift legends (template Shift legends)
create table vardies_legend (
    legend varchar(10) primary key,
    schedule varchar(50),
    time_break int,
    time_off int
);
-- the last number given per table (template Companies, PreDDL and PostDDL)
create table counters (
    cnt_id varchar(20) primary key,
    cnt_val int not null
);
