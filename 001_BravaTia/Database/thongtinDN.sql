-- Schema of thongtinDN.dbdo, the company information (no password). Access column types as in
-- TordaTo.sql. Row 0 is read by position; logo is a 1x1 blank PNG.
CREATE TABLE A_thongtindoanhnghiep (
    ten TEXT, diachi TEXT, sodienthoai TEXT, mail TEXT, website TEXT, logo LONGBINARY);
INSERT INTO A_thongtindoanhnghiep VALUES ('', '', '', '', '',
    X'89504E470D0A1A0A0000000D49484452000000010000000108060000001F15C4890000000D49444154789C63F8FFFF3F030008FC02FEA79AA0A00000000049454E44AE426082');
