-- Schema of TordaTo.dbdo, the working database (also used for datamau.dbdo): the doors of the
-- project (thumucHc = 1) and of the library (thumucHc = 2) with their child tables, and the
-- aluminium-system catalogue. Column types are Access types (LONG = Long Integer, BYTE, SINGLE,
-- TEXT, YESNO, LONGBINARY = OLE object); INTEGER PRIMARY KEY is an AutoNumber or app-assigned key
-- in column 0. The door tables cascade deletes and key updates down from A_hecua.
CREATE TABLE A_hecua (
    maHc INTEGER PRIMARY KEY, KihieuHc TEXT, Soluonghc LONG, Wocho SINGLE, Hocho SINGLE,
    Wkheho SINGLE, Hkheho SINGLE, Mieutahc TEXT, hinhAnhhc LONGBINARY, makieuhc LONG,
    mamauProfile BYTE, banvehc LONGBINARY, thumucHc BYTE);
CREATE TABLE B_oCua (
    maOcua INTEGER PRIMARY KEY, maHc LONG REFERENCES A_hecua ON UPDATE CASCADE ON DELETE CASCADE);
CREATE TABLE B_duongtachkhung (
    maHc LONG REFERENCES A_hecua ON UPDATE CASCADE ON DELETE CASCADE, pM1X SINGLE, pM1Y SINGLE,
    pM2X SINGLE, pM2Y SINGLE, Kheho SINGLE);
CREATE TABLE B_nkOcua (
    maHc LONG REFERENCES A_hecua ON UPDATE CASCADE ON DELETE CASCADE, pGr1X SINGLE, pGr1Y SINGLE,
    pGr2X SINGLE, pGr2Y SINGLE, pM1X SINGLE, pM1Y SINGLE, pM2X SINGLE, pM2Y SINGLE, maProfile TEXT);
CREATE TABLE C_oCuaGrpath (
    ID INTEGER PRIMARY KEY, maOcua LONG REFERENCES B_oCua ON UPDATE CASCADE ON DELETE CASCADE,
    pGr1X SINGLE, pGr1Y SINGLE, pGr2X SINGLE, pGr2Y SINGLE, pGr3X SINGLE, pGr3Y SINGLE,
    pGr4X SINGLE, pGr4Y SINGLE, p1X SINGLE, p1Y SINGLE, p2X SINGLE, p2Y SINGLE, p3X SINGLE,
    p3Y SINGLE, p4X SINGLE, p4Y SINGLE, p5X SINGLE, p5Y SINGLE, p6X SINGLE, p6Y SINGLE, p7X SINGLE,
    p7Y SINGLE, p8X SINGLE, p8Y SINGLE, p9X SINGLE, p9Y SINGLE, p10X SINGLE, p10Y SINGLE,
    p11X SINGLE, p11Y SINGLE, p12X SINGLE, p12Y SINGLE, mahd BYTE, R SINGLE, ptamX SINGLE,
    ptamY SINGLE, R2 SINGLE, ptam2X SINGLE, ptam2Y SINGLE);
CREATE TABLE C_nepngangOcua (
    maOcua LONG REFERENCES B_oCua ON UPDATE CASCADE ON DELETE CASCADE, pGr1X SINGLE, pGr1Y SINGLE,
    pGr2X SINGLE, pGr2Y SINGLE, pM1X SINGLE, pM1Y SINGLE, pM2X SINGLE, pM2Y SINGLE, maProfile TEXT);
CREATE TABLE C_noikhungKb (
    maOcua LONG REFERENCES B_oCua ON UPDATE CASCADE ON DELETE CASCADE, pGr1X SINGLE, pGr1Y SINGLE,
    pGr2X SINGLE, pGr2Y SINGLE, pM1X SINGLE, pM1Y SINGLE, pM2X SINGLE, pM2Y SINGLE, maProfile TEXT,
    KieuNk BYTE);
CREATE TABLE C_khungbaoN (
    maKb INTEGER PRIMARY KEY, maOcua LONG REFERENCES B_oCua ON UPDATE CASCADE ON DELETE CASCADE);
CREATE TABLE C_NepopngoaiOc (
    maOcua LONG REFERENCES B_oCua ON UPDATE CASCADE ON DELETE CASCADE, maProfile TEXT, chan YESNO);
CREATE TABLE C_chanphao (
    maOcua LONG REFERENCES B_oCua ON UPDATE CASCADE ON DELETE CASCADE, maProfile TEXT, chan YESNO,
    somat TEXT);
CREATE TABLE C_phaoOc (
    maOcua LONG REFERENCES B_oCua ON UPDATE CASCADE ON DELETE CASCADE, chomtuong SINGLE,
    maProfile TEXT, chan YESNO, somat TEXT);
CREATE TABLE D_dokbN (
    madoKb INTEGER PRIMARY KEY, maKb LONG REFERENCES C_khungbaoN ON UPDATE CASCADE ON DELETE CASCADE);
CREATE TABLE D_kinhkbN (
    makinhkb INTEGER PRIMARY KEY,
    maKb LONG REFERENCES C_khungbaoN ON UPDATE CASCADE ON DELETE CASCADE);
CREATE TABLE D_thanhkbchan (
    maKb LONG REFERENCES C_khungbaoN ON UPDATE CASCADE ON DELETE CASCADE, p4X SINGLE, p4Y SINGLE,
    p3X SINGLE, p3Y SINGLE, maProfile TEXT, vitri TEXT);
CREATE TABLE E_khungbaoT (
    maKbdc INTEGER PRIMARY KEY,
    makinhkb LONG REFERENCES D_kinhkbN ON UPDATE CASCADE ON DELETE CASCADE);
CREATE TABLE E_kinhPolyline (
    makinhPolyline INTEGER PRIMARY KEY,
    makinhkb LONG REFERENCES D_kinhkbN ON UPDATE CASCADE ON DELETE CASCADE, madskinh LONG,
    manep TEXT, wTnep SINGLE);
CREATE TABLE E_doPolyline (
    madoPolyline INTEGER PRIMARY KEY,
    makinhkb LONG REFERENCES D_kinhkbN ON UPDATE CASCADE ON DELETE CASCADE, maProfile TEXT);
CREATE TABLE E_docheo (
    makinhkb LONG REFERENCES D_kinhkbN ON UPDATE CASCADE ON DELETE CASCADE, pMK1X SINGLE,
    pMK1Y SINGLE, pMK2X SINGLE, pMK2Y SINGLE, pAK1X SINGLE, pAK1Y SINGLE, pAK2X SINGLE,
    pAK2Y SINGLE, pBK1X SINGLE, pBK1Y SINGLE, pBK2X SINGLE, pBK2Y SINGLE, maProfile TEXT,
    thuocve TEXT, pgoc1X SINGLE, pgoc1Y SINGLE, pgoc2X SINGLE, pgoc2Y SINGLE);
CREATE TABLE E_doAm (
    makinhkb LONG REFERENCES D_kinhkbN ON UPDATE CASCADE ON DELETE CASCADE, pGr1X SINGLE,
    pGr1Y SINGLE, pGr2X SINGLE, pGr2Y SINGLE, pMK1X SINGLE, pMK1Y SINGLE, pMK2X SINGLE,
    pMK2Y SINGLE, Kieudo BYTE, maProfile TEXT);
CREATE TABLE F_kinhkbT (
    makinhkbdc INTEGER PRIMARY KEY,
    maKbdc LONG REFERENCES E_khungbaoT ON UPDATE CASCADE ON DELETE CASCADE);
CREATE TABLE F_duongPolyline_Tamdo (
    maduongPolyline_Tamdo INTEGER PRIMARY KEY,
    madoPolyline LONG REFERENCES E_doPolyline ON UPDATE CASCADE ON DELETE CASCADE);
CREATE TABLE F_duongPolylineK_BaoDoPLL (
    maduongPolylineK_baoDoPLL INTEGER PRIMARY KEY,
    madoPolyline LONG REFERENCES E_doPolyline ON UPDATE CASCADE ON DELETE CASCADE);
CREATE TABLE G_OCanhcua (
    maOcc INTEGER PRIMARY KEY,
    makinhkb LONG REFERENCES D_kinhkbN ON UPDATE CASCADE ON DELETE CASCADE,
    makinhkbdc LONG REFERENCES F_kinhkbT ON UPDATE CASCADE ON DELETE CASCADE, chan YESNO,
    hochan SINGLE, madsbocua LONG, makieughepCc BYTE, canhbangnhau BYTE, Rongcanhtrai SINGLE,
    wTthanhmoc SINGLE, khehoCc SINGLE, maraytrenkhung TEXT, maraytrencanh TEXT, huongKhoachot TEXT);
CREATE TABLE H_Canhcua (
    maCc INTEGER PRIMARY KEY, maOcc LONG REFERENCES G_OCanhcua ON UPDATE CASCADE ON DELETE CASCADE,
    tenCanhcua TEXT, maProfile1 TEXT, maProfile2 TEXT, maProfile3 TEXT, maProfile4 TEXT,
    maProfile5 TEXT, maProfile6 TEXT, maProfile7 TEXT, maProfile8 TEXT);
CREATE TABLE H_ThongsoRayThietlap (
    maOcc LONG REFERENCES G_OCanhcua ON UPDATE CASCADE ON DELETE CASCADE, congtrai SINGLE,
    congphai SINGLE, khoangcachvit SINGLE, bangtuong YESNO, chiatheoKinhvach YESNO);
CREATE TABLE H_BoPhukienKc (
    maBopk INTEGER PRIMARY KEY,
    maOcc LONG REFERENCES G_OCanhcua ON UPDATE CASCADE ON DELETE CASCADE, kieuchonpk BYTE,
    madsBopk LONG, magiaPk BYTE);
CREATE TABLE H_phukienBVchangexy (
    maOcc LONG REFERENCES G_OCanhcua ON UPDATE CASCADE ON DELETE CASCADE, pXstart SINGLE,
    pYstart SINGLE, vitri TEXT, maphukien LONG, bosung SINGLE);
CREATE TABLE H_KichthuocLoPkChangexy (
    maOcc LONG REFERENCES G_OCanhcua ON UPDATE CASCADE ON DELETE CASCADE, pXA SINGLE, pYA SINGLE,
    pXB SINGLE, pYB SINGLE, R SINGLE, kieukt TEXT, vitri TEXT, thuove TEXT, exLineScale SINGLE,
    hienthiBvtk TEXT, slLokinh BYTE);
CREATE TABLE I_phukiencc (
    maBopk LONG REFERENCES H_BoPhukienKc ON UPDATE CASCADE ON DELETE CASCADE, madspk LONG,
    Soluongpk LONG);
CREATE TABLE I_kinhcc (
    makinhcc INTEGER PRIMARY KEY, maCc LONG REFERENCES H_Canhcua ON UPDATE CASCADE ON DELETE CASCADE);
CREATE TABLE I_docc (
    maDoCc INTEGER PRIMARY KEY, maCc LONG REFERENCES H_Canhcua ON UPDATE CASCADE ON DELETE CASCADE);
CREATE TABLE I_Dodong (
    ID INTEGER PRIMARY KEY, maCc LONG REFERENCES H_Canhcua ON UPDATE CASCADE ON DELETE CASCADE,
    maProfile TEXT);
CREATE TABLE I_opdoidau (
    ID INTEGER PRIMARY KEY, maCc LONG REFERENCES H_Canhcua ON UPDATE CASCADE ON DELETE CASCADE,
    maProfile TEXT);
CREATE TABLE I_opmoc (
    ID INTEGER PRIMARY KEY, maCc LONG REFERENCES H_Canhcua ON UPDATE CASCADE ON DELETE CASCADE,
    maProfile TEXT);
CREATE TABLE X_Khungbao (
    ID INTEGER PRIMARY KEY, maKb LONG REFERENCES C_khungbaoN ON UPDATE CASCADE ON DELETE CASCADE,
    maKbdc LONG REFERENCES E_khungbaoT ON UPDATE CASCADE ON DELETE CASCADE, pGr1X SINGLE,
    pGr1Y SINGLE, pGr2X SINGLE, pGr2Y SINGLE, pGr3X SINGLE, pGr3Y SINGLE, pGr4X SINGLE,
    pGr4Y SINGLE, p1X SINGLE, p1Y SINGLE, p2X SINGLE, p2Y SINGLE, p3X SINGLE, p3Y SINGLE,
    p4X SINGLE, p4Y SINGLE, maProfile1 TEXT, maProfile2 TEXT, maProfile3 TEXT, maProfile4 TEXT,
    maProfile5 TEXT, maProfile6 TEXT, maProfile7 TEXT, maProfile8 TEXT, kieughepkb BYTE,
    Huongnhin BYTE, chan YESNO, hochan SINGLE, congtn SINGLE, madsKhungbao LONG);
CREATE TABLE X_Docua (
    ID INTEGER PRIMARY KEY, madoKb LONG REFERENCES D_dokbN ON UPDATE CASCADE ON DELETE CASCADE,
    maDoCc LONG REFERENCES I_docc ON UPDATE CASCADE ON DELETE CASCADE, maDoCcDc LONG, pGr1X SINGLE,
    pGr1Y SINGLE, pGr2X SINGLE, pGr2Y SINGLE, pMK1X SINGLE, pMK1Y SINGLE, pMK2X SINGLE,
    pMK2Y SINGLE, Kieudo BYTE, maProfile TEXT, bchomkhungbao YESNO, khoangchomtren SINGLE,
    khoangchomduoi SINGLE, bcatchankb YESNO, khoangthutchan SINGLE);
CREATE TABLE X_Kinhcua (
    ID INTEGER PRIMARY KEY, makinhkb LONG REFERENCES D_kinhkbN ON UPDATE CASCADE ON DELETE CASCADE,
    makinhkbdc LONG REFERENCES F_kinhkbT ON UPDATE CASCADE ON DELETE CASCADE,
    makinhcc LONG REFERENCES I_kinhcc ON UPDATE CASCADE ON DELETE CASCADE, makinhCcdc LONG,
    pGr1X SINGLE, pGr1Y SINGLE, pGr2X SINGLE, pGr2Y SINGLE, pGr3X SINGLE, pGr3Y SINGLE,
    pGr4X SINGLE, pGr4Y SINGLE, p1X SINGLE, p1Y SINGLE, p2X SINGLE, p2Y SINGLE, p3X SINGLE,
    p3Y SINGLE, p4X SINGLE, p4Y SINGLE, cong1 SINGLE, cong2 SINGLE, cong3 SINGLE, cong4 SINGLE,
    cong5 SINGLE, cong6 SINGLE, cong7 SINGLE, cong8 SINGLE, congcatkinh SINGLE, thuocve BYTE,
    madsKinh LONG, chieudaykinh SINGLE, manep TEXT, wTnep SINGLE, wNgangNep SINGLE,
    kieughepnep BYTE, maKhungdankinh TEXT, trangthaikinh BYTE, mazoangkinh LONG, bcatkinh YESNO);
CREATE TABLE Y_oPano (
    IDkinhcua LONG REFERENCES X_Kinhcua ON UPDATE CASCADE ON DELETE CASCADE, maProfile TEXT,
    kieuthanh BYTE);
CREATE TABLE Y_Nantt (
    IDkinhcua LONG REFERENCES X_Kinhcua ON UPDATE CASCADE ON DELETE CASCADE, pM1X SINGLE,
    pM1Y SINGLE, pM2X SINGLE, pM2Y SINGLE, wnantt SINGLE, kieunantt BYTE, maProfile TEXT);
CREATE TABLE Y_Polyline (
    ID INTEGER PRIMARY KEY,
    makinhPolyline LONG REFERENCES E_kinhPolyline ON UPDATE CASCADE ON DELETE CASCADE,
    maduongPolyline_Tamdo LONG REFERENCES F_duongPolyline_Tamdo ON UPDATE CASCADE ON DELETE CASCADE,
    maduongPolylineK_baoDoPLL LONG REFERENCES F_duongPolylineK_BaoDoPLL ON UPDATE CASCADE ON DELETE CASCADE,
    diemdauX SINGLE, diemdauY SINGLE, diemcuoiX SINGLE, diemcuoiY SINGLE, R SINGLE, pTamX SINGLE,
    pTamY SINGLE, kieuPolyline TEXT);

CREATE INDEX B_oCua_maHc ON B_oCua (maHc);
CREATE INDEX B_duongtachkhung_maHc ON B_duongtachkhung (maHc);
CREATE INDEX B_nkOcua_maHc ON B_nkOcua (maHc);
CREATE INDEX C_oCuaGrpath_maOcua ON C_oCuaGrpath (maOcua);
CREATE INDEX C_nepngangOcua_maOcua ON C_nepngangOcua (maOcua);
CREATE INDEX C_noikhungKb_maOcua ON C_noikhungKb (maOcua);
CREATE INDEX C_khungbaoN_maOcua ON C_khungbaoN (maOcua);
CREATE INDEX C_NepopngoaiOc_maOcua ON C_NepopngoaiOc (maOcua);
CREATE INDEX C_chanphao_maOcua ON C_chanphao (maOcua);
CREATE INDEX C_phaoOc_maOcua ON C_phaoOc (maOcua);
CREATE INDEX D_dokbN_maKb ON D_dokbN (maKb);
CREATE INDEX D_kinhkbN_maKb ON D_kinhkbN (maKb);
CREATE INDEX D_thanhkbchan_maKb ON D_thanhkbchan (maKb);
CREATE INDEX E_khungbaoT_makinhkb ON E_khungbaoT (makinhkb);
CREATE INDEX E_kinhPolyline_makinhkb ON E_kinhPolyline (makinhkb);
CREATE INDEX E_doPolyline_makinhkb ON E_doPolyline (makinhkb);
CREATE INDEX E_docheo_makinhkb ON E_docheo (makinhkb);
CREATE INDEX E_doAm_makinhkb ON E_doAm (makinhkb);
CREATE INDEX F_kinhkbT_maKbdc ON F_kinhkbT (maKbdc);
CREATE INDEX F_duongPolyline_Tamdo_madoPolyline ON F_duongPolyline_Tamdo (madoPolyline);
CREATE INDEX F_duongPolylineK_BaoDoPLL_madoPolyline ON F_duongPolylineK_BaoDoPLL (madoPolyline);
CREATE INDEX G_OCanhcua_makinhkb ON G_OCanhcua (makinhkb);
CREATE INDEX G_OCanhcua_makinhkbdc ON G_OCanhcua (makinhkbdc);
CREATE INDEX H_Canhcua_maOcc ON H_Canhcua (maOcc);
CREATE INDEX H_ThongsoRayThietlap_maOcc ON H_ThongsoRayThietlap (maOcc);
CREATE INDEX H_BoPhukienKc_maOcc ON H_BoPhukienKc (maOcc);
CREATE INDEX H_phukienBVchangexy_maOcc ON H_phukienBVchangexy (maOcc);
CREATE INDEX H_KichthuocLoPkChangexy_maOcc ON H_KichthuocLoPkChangexy (maOcc);
CREATE INDEX I_phukiencc_maBopk ON I_phukiencc (maBopk);
CREATE INDEX I_kinhcc_maCc ON I_kinhcc (maCc);
CREATE INDEX I_docc_maCc ON I_docc (maCc);
CREATE INDEX I_Dodong_maCc ON I_Dodong (maCc);
CREATE INDEX I_opdoidau_maCc ON I_opdoidau (maCc);
CREATE INDEX I_opmoc_maCc ON I_opmoc (maCc);
CREATE INDEX X_Khungbao_maKb ON X_Khungbao (maKb);
CREATE INDEX X_Khungbao_maKbdc ON X_Khungbao (maKbdc);
CREATE INDEX X_Docua_madoKb ON X_Docua (madoKb);
CREATE INDEX X_Docua_maDoCc ON X_Docua (maDoCc);
CREATE INDEX X_Kinhcua_makinhkb ON X_Kinhcua (makinhkb);
CREATE INDEX X_Kinhcua_makinhkbdc ON X_Kinhcua (makinhkbdc);
CREATE INDEX X_Kinhcua_makinhcc ON X_Kinhcua (makinhcc);
CREATE INDEX Y_oPano_IDkinhcua ON Y_oPano (IDkinhcua);
CREATE INDEX Y_Nantt_IDkinhcua ON Y_Nantt (IDkinhcua);
CREATE INDEX Y_Polyline_makinhPolyline ON Y_Polyline (makinhPolyline);
CREATE INDEX Y_Polyline_maduongPolyline_Tamdo ON Y_Polyline (maduongPolyline_Tamdo);
CREATE INDEX Y_Polyline_maduongPolylineK_baoDoPLL ON Y_Polyline (maduongPolylineK_baoDoPLL);

-- Aluminium-system catalogue (loaded by DataLoader.LoadAllData).
CREATE TABLE "0_ThongtinDatabase" (
    kieuDatabase LONG, tenDatabase TEXT, madskhungbaomd LONG, currVersionDB LONG);
CREATE TABLE "1_congtrinh" (
    tenduan TEXT, tencongtrinh TEXT, profile TEXT, dienthoai TEXT, gmail TEXT, diachi TEXT,
    mamauProfile LONG, madskinh LONG);
CREATE TABLE K_thongsoCatProfile (ID INTEGER PRIMARY KEY, ten TEXT, giatri SINGLE);
CREATE TABLE L_kieuHecua (makieuhc INTEGER PRIMARY KEY, tenkieuhc TEXT);
CREATE TABLE N_groupItemKb (maGroupItem INTEGER PRIMARY KEY, tenGroupItem TEXT, Expanded YESNO);
CREATE TABLE N_groupItemBc (maGroupItem INTEGER PRIMARY KEY, tenGroupItem TEXT, Expanded YESNO);
CREATE TABLE N_khungbaoanh (
    madskhungbao LONG, loaikb BYTE, maGroupItem LONG, anhbuttonItem LONGBINARY, textButtonItem TEXT,
    ghichu TEXT);
CREATE TABLE N_Bocuaanh (
    madsbocua LONG, maGroupItem LONG, anhbuttonItem LONGBINARY, textButtonItem TEXT);
CREATE TABLE N_danhsachkhungbao (
    madskhungbao INTEGER PRIMARY KEY, makieukb LONG, mahe TEXT, mieuta TEXT, kieughepkb LONG,
    maProfile1 TEXT, maProfile2 TEXT, maProfile3 TEXT, maProfile4 TEXT, maKhungdankinh TEXT,
    kieughepnep LONG, congkinh1 SINGLE, congkinh2 SINGLE, congkinh3 SINGLE, congkinh4 SINGLE,
    congtn SINGLE, congpd SINGLE, mazoangkhung LONG, mazoangkinh LONG, congcatkinh SINGLE,
    whemdocanh SINGLE, wkinhzoangnep SINGLE, profiledomd TEXT, profilenkmd TEXT);
CREATE TABLE N_KhungbaoChomtuong (madskhungbao LONG, Chomtuong SINGLE);
CREATE TABLE N_danhsachbocua (
    madsbocua INTEGER PRIMARY KEY, makieubocua LONG, makieumobc LONG, kieughepcc LONG,
    maProfile1 TEXT, maProfile2 TEXT, maProfile3 TEXT, maProfile4 TEXT, maProfile5 TEXT,
    maProfile6 TEXT, maProfile7 TEXT, maProfile8 TEXT, kieughepnep LONG, madodong TEXT,
    maopdoidau TEXT, maopmoc TEXT, chomkhung1 SINGLE, chomkhung2 SINGLE, chomkhung3 SINGLE,
    chomkhung4 SINGLE, Khehocanhcanh SINGLE, congtn SINGLE, congpd SINGLE, congcatkinh SINGLE,
    mazoangkhung LONG, mazoangkinh LONG, mani LONG, madsbopk LONG, magiaPk LONG,
    wkinhzoangnep SINGLE, govat SINGLE, mieuta TEXT, profiledoccmd TEXT);
CREATE TABLE L_kieuProfile (makieu INTEGER PRIMARY KEY, tenkieu TEXT);
CREATE TABLE N_profile (
    maProfile TEXT, makieu LONG, mahe TEXT, macongty TEXT, tenProfile TEXT, titrong SINGLE,
    wk SINGLE, wT SINGLE, maVl LONG, mavitbat LONG, slvitbat LONG, makeepgoc1 TEXT, makeepgoc2 TEXT,
    soluongKeCv LONG, maLoithep TEXT, makenoido TEXT, slkenoido LONG, manepkinh1 TEXT,
    manepkinh2 TEXT, manepkinh3 TEXT, maopchancanh TEXT, truopchancanh LONG);
CREATE TABLE O_profileghep (
    maProfiledaidien TEXT, maProfile1 TEXT, maProfile2 TEXT, maProfile3 TEXT, maProfile4 TEXT,
    maProfile5 TEXT, maProfile6 TEXT, maProfile7 TEXT, maProfile8 TEXT, maProfile9 TEXT,
    maProfile10 TEXT, maProfile11 TEXT, maProfile12 TEXT, maProfile13 TEXT, maProfile14 TEXT);
CREATE TABLE O_Loithep (maLoithep TEXT, tenLoithep TEXT, thutuExcel LONG, titrong SINGLE);
-- Ordinals 2..4 hold the item codes (screw, plate, spacer) read by DoorProductionBuilder.
CREATE TABLE O_boLienkettuong (
    maboLienket LONG, tenboLienket TEXT, mavit LONG, matamlienket LONG, manderong LONG);
CREATE TABLE O_boKhungdankinh (
    madaidien TEXT, maThanh1 TEXT, maThanh2 TEXT, maThanh3 TEXT, maThanh4 TEXT, wNep SINGLE);
CREATE TABLE O_congcatDoFillet (maDoFillet TEXT, congCatdo SINGLE);
CREATE TABLE O_NepOpNgoai (maProfile TEXT, maNepOpngoai TEXT, maopdukinh TEXT);
CREATE TABLE O_matdungkinh (maProfile TEXT, maNepOpngoai TEXT, maKenoidai TEXT, maBolienket LONG);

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

-- Rows read by position at start.
INSERT INTO "0_ThongtinDatabase" VALUES (2, '', 1, 11);
INSERT INTO "1_congtrinh" VALUES ('', '', '', '', '', '', 1, 1);
INSERT INTO K_thongsoCatProfile VALUES
    (1, 'chieudaithanhProfile', 5800), (2, 'chieudaiVetcat', 5),
    (3, 'conghanKbMoquay', 3), (4, 'conghanKbMotruot', 3),
    (5, 'conghanCcMoquay', 3), (6, 'conghanCcMotruot', 3);
-- Catalogue rows the start reads (DataLoader.LoadAllData, MainWindow.InitLibrary): the first door
-- type of the library, the default frame set (madskhungbaomd = 1) and the profile it names.
INSERT INTO L_kieuHecua VALUES (1, '');
INSERT INTO L_kieuProfile VALUES (1, '');
INSERT INTO N_profile (maProfile, makieu, mahe, macongty, tenProfile, titrong, wk, wT, maVl)
    VALUES ('', 1, '', '', '', 0, 0, 0, 1);
INSERT INTO N_danhsachkhungbao VALUES
    (1, 1, '', '', 0, '', '', '', '', NULL, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, NULL, NULL);
