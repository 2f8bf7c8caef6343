-- Schema of datadungchung.dbdo, the shared price and material data. Access column types as in
-- TordaTo.sql.
CREATE TABLE L_vatlieu (maVl INTEGER PRIMARY KEY, tenvl TEXT, dongia SINGLE);
CREATE TABLE K_hesoBaogia (maheso INTEGER PRIMARY KEY, Kihieu TEXT, tenheso TEXT, giatri SINGLE);
CREATE TABLE K_congthucBaogia (ma INTEGER PRIMARY KEY, congthuc TEXT);
CREATE TABLE K_haohut (ma INTEGER PRIMARY KEY);
CREATE TABLE APhienban (phienban LONG);
CREATE TABLE L_kieuvtp (makieu INTEGER PRIMARY KEY, tenkieu TEXT);
CREATE TABLE L_maukinh (mamaukinh INTEGER PRIMARY KEY, maukinh TEXT);
CREATE TABLE M_khokinh (makhokinh INTEGER PRIMARY KEY, tenkhokinh TEXT, w LONG, h LONG);
CREATE TABLE L_kieupk (makieuPk TEXT, tenkieu TEXT);
CREATE TABLE N_Nantt (maNantt INTEGER PRIMARY KEY, maProfile TEXT);
CREATE TABLE O_kenhom (
    make TEXT, kihieu TEXT, tenke TEXT, dongia SINGLE, machem TEXT, mavitbat1 LONG, slvitbat1 LONG,
    mavitbat2 LONG, slvitbat2 LONG, thutu LONG);
-- Accessories, kits, glass and auxiliary materials: loaded from datadungchung.dbdo; the old-data
-- sync (OldDataSyncForm) reads and updates them in TordaTo.dbdo too.
CREATE TABLE N_dsphukien (
    madspk INTEGER PRIMARY KEY, makieuPk TEXT, Kihieu TEXT, tengoi TEXT, mausac TEXT, donvi TEXT,
    giaPhukien1 SINGLE, giaPhukien2 SINGLE, giaPhukien3 SINGLE, giaPhukien4 SINGLE, thutuExcel LONG,
    mavitban LONG, slvitban LONG, phukienL1 SINGLE, phukienL2 SINGLE);
-- Ordinals 3..30 hold 14 (accessory code, quantity) pairs, as DoorPartBuilder.BuildDetailParts
-- reads them; the kit forms write the codes mapk1..mapk12 by name, so a quantity is 1 unless set.
CREATE TABLE M_dsbophukien (
    madsbopk INTEGER PRIMARY KEY, makieuPk TEXT, tenbopk TEXT, mapk1 LONG, slpk1 LONG DEFAULT 1,
    mapk2 LONG, slpk2 LONG DEFAULT 1, mapk3 LONG, slpk3 LONG DEFAULT 1, mapk4 LONG,
    slpk4 LONG DEFAULT 1, mapk5 LONG, slpk5 LONG DEFAULT 1, mapk6 LONG, slpk6 LONG DEFAULT 1,
    mapk7 LONG, slpk7 LONG DEFAULT 1, mapk8 LONG, slpk8 LONG DEFAULT 1, mapk9 LONG,
    slpk9 LONG DEFAULT 1, mapk10 LONG, slpk10 LONG DEFAULT 1, mapk11 LONG, slpk11 LONG DEFAULT 1,
    mapk12 LONG, slpk12 LONG DEFAULT 1, mapk13 LONG, slpk13 LONG DEFAULT 1, mapk14 LONG,
    slpk14 LONG DEFAULT 1);
CREATE TABLE N_danhsachkinh (
    madskinh INTEGER PRIMARY KEY, kihieu TEXT, tenkinh TEXT, loaikinh TEXT, chieudaykinh SINGLE,
    mamaukinh LONG, gia_m2 SINGLE, makhokinh LONG);
CREATE TABLE N_vattuphu (
    mavtphu INTEGER PRIMARY KEY, makieu LONG, kihieu TEXT, ten TEXT, giavtp SINGLE, donvi TEXT);

-- Row read by position: the quote formula.
INSERT INTO K_congthucBaogia VALUES (1, '');
-- The built-in quote coefficients: keys below 9 are refused for edit and delete; new ones start at 9.
INSERT INTO K_hesoBaogia VALUES (1, '', '', 0), (2, '', '', 0), (3, '', '', 0), (4, '', '', 0), (5, '', '', 0),
    (6, '', '', 0), (7, '', '', 0), (8, '', '', 0);
-- Rows the start reads: the material of the default profile and the project's glass
-- (1_congtrinh.madskinh = 1) with its colour and stock sheet.
INSERT INTO L_vatlieu VALUES (1, '', 0);
INSERT INTO L_maukinh VALUES (1, '');
INSERT INTO M_khokinh VALUES (1, '', 0, 0);
INSERT INTO N_danhsachkinh VALUES (1, '', '', '', 0, 1, 0, 1);
