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
-- employees (template Employees); id_emp is given by the database. The plug-in finds an employee by his code
-- through his registration row in periodoi_data (xrisi 0, id_periodos 0), which the template's AfterDDL writes
create table employee (
    id_emp integer primary key,
    code varchar(20) not null,
    surname varchar(50) not null,
    name varchar(50) not null,
    vat varchar(9),
    id_cmp int,
    cod_ypokat varchar(4),
    hrdate datetime,
    frdate datetime,
    cntr_hrdate datetime,
    brthdate datetime,
    hmnia_anaggelias datetime,
    isactive int,
    active_card int,
    yexp int,
    mexp int,
    dexp int,
    yexp_all int,
    mexp_all int,
    dexp_all int,
    id_kad int,
    id_kad2 int,
    id_kad3 int,
    id_kad4 int,
    id_eid int,
    kp_oaed varchar(10),
    ar_mhtrwou varchar(100),
    id_eid2 int,
    ar_aner_alodap varchar(10),
    oaed_program varchar(100),
    id_eid3 int,
    id_eid4 int,
    am_other varchar(20),
    id_kpk int,
    ar_vivl_anilik varchar(20),
    id_kpk2 int,
    id_cmp_banks int,
    bank_id int,
    emerg_name varchar(50),
    emerg_surname varchar(50),
    emerg_relation varchar(50)
);
-- the payroll periods of the employees (template Payroll periods; ek_met 1 marks a period brought in by an
-- import, which Leave looks for) and their registration rows (template Employees, AfterDDL)
create table periodoi_data (
    id_emp int not null,
    id_cmp int,
    cod_ypokat varchar(4),
    xrisi int not null,
    id_periodos int not null,
    periodos_date datetime,
    ek_met int,
    id_kpk int,
    salary_agreed float,
    m_apodoxes float,
    prosthetes_sum float,
    prosthetes_sum_nokrat float,
    epid_isol float,
    ekmet_nyxta float,
    ekmet_argia float,
    ekmet_yper float,
    skratiseis_ergaz float,
    skratiseis_ergod float,
    skratiseis_ergaz_loipa float,
    skratiseis_ergod_loipa float,
    taxy_ergaz float,
    taxy_ergod float,
    skratiseis_non_misthos_ergaz float,
    skratiseis_non_misthos float,
    fmy float,
    fmy_ekt_eisf float,
    pliroteo float,
    s_kostos float,
    working_days int,
    vac_sum_days float,
    ill_days1 int,
    ill_days2 int,
    ill_epid float,
    ill_st_date1 datetime,
    ill_end_date1 datetime,
    loxia_asf1 int,
    loxia_asf int,
    loxia_epid float,
    loxia_no_asf int,
    loxia_st_date datetime,
    loxia_end_date datetime
);
-- the leave of the employees in an imported period (template Leave)
create table adeies_dt (
    id_emp int not null,
    xrisi int,
    id_periodos int,
    start_date datetime,
    end_date datetime,
    comments varchar(255),
    idssadeia int
);
-- administrations and sub-administrations (templates Administrations, Sub-administrations); the plug-in numbers
-- the new ones from the table's largest number + 1
create table administration (
    id_admin int primary key,
    code varchar(20) not null
);
insert into administration (id_admin, code) values (1, 'ADM1');
create table administration_sub (
    id_admins int primary key,
    code varchar(20) not null
);
insert into administration_sub (id_admins, code) values (1, 'SUB1');
-- freelancers (template Freelancers) and their relations to the companies (template Freelancers per company)
create table el_epagelm (
    id_el integer primary key,
    vat varchar(9)
);
insert into el_epagelm (id_el, vat) values (1, '090000045');
create table el_cmp (
    id_cmp int not null,
    id_el int not null,
    id_sxesh int not null,
    id_category int,
    id_category_orist int,
    id_cmp_banks int,
    bank int
);
insert into el_cmp (id_cmp, id_el, id_sxesh) values (1, 1, 1);
-- the provisional and final tax categories allowed per relation (id_sxesh)
create table el_category_prosorini (
    id_sxesh int not null,
    id int not null
);
insert into el_category_prosorini (id_sxesh, id) values (1, 1);
create table el_category_oristiki (
    id_sxesh int not null,
    id int not null
);
insert into el_category_oristiki (id_sxesh, id) values (1, 2);
-- the bank accounts of the companies: account id_cmp_banks of company id_cmp is at bank bank_id
create table cmp_banks_dtl (
    id_cmp int not null,
    id_cmp_banks int not null,
    bank_id int not null
);
insert into cmp_banks_dtl (id_cmp, id_cmp_banks, bank_id) values (1, 1, 14);
-- activity codes (KAD), specialties and the coverage package (id_kpk) of a specialty under an activity code
create table dn_kad (
    id_kad int primary key,
    descr varchar(255)
);
insert into dn_kad (id_kad, descr) values (5610, 'RESTAURANTS');
create table dn_kad_extra (
    id_kad int primary key,
    descr varchar(255)
);
insert into dn_kad_extra (id_kad, descr) values (4711, 'RETAIL SALE');
create table dn_eid (
    id_eid int primary key,
    descr varchar(255)
);
insert into dn_eid (id_eid, descr) values (1001, 'COOK');
insert into dn_eid (id_eid, descr) values (1002, 'WAITER');
create table dn_eid_extra (
    id_eid int primary key,
    descr varchar(255)
);
insert into dn_eid_extra (id_eid, descr) values (9001, 'TRAINEE');
create table dn_kadeidkpk (
    id_kad int not null,
    id_eid int not null,
    id_kpk int not null
);
insert into dn_kadeidkpk (id_kad, id_eid, id_kpk) values (5610, 1001, 101);
