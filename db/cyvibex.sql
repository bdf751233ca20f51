-- 프로젝트 파일 템플릿 (DB/cyvibex.mdb.org, DB/cyvibex.mdb): the three tables of
-- FrmManageRptNet.GetCreateDBQuery in SQLite, for the Access OLE DB stand-in (stubs/OleDb).
-- Declared types varchar(n), real, datetime and blob are read back as String, Single, DateTime and Byte[]
-- (MySQL's float is Single, and the code reads these columns as Single).
CREATE TABLE [사업정보] (
  [사업코드] varchar(20) NOT NULL,
  [사업명] varchar(25) DEFAULT NULL,
  [발주처] varchar(25) DEFAULT NULL,
  [사업시작일] datetime DEFAULT NULL,
  [사업완료일] datetime DEFAULT NULL,
  PRIMARY KEY ([사업코드])
);
CREATE TABLE [보고서정보] (
  [사업코드] varchar(20) NOT NULL,
  [보고서번호] varchar(30) NOT NULL,
  [관로번호] varchar(30) DEFAULT NULL,
  [도엽번호] varchar(15) DEFAULT NULL,
  [조사목적] varchar(15) DEFAULT NULL,
  [조사일자] datetime DEFAULT NULL,
  [조사자] varchar(20) DEFAULT NULL,
  [시공자] varchar(20) DEFAULT NULL,
  [처리구역] varchar(25) DEFAULT NULL,
  [배수구역] varchar(25) DEFAULT NULL,
  [배수분구] varchar(25) DEFAULT NULL,
  [배수방식] varchar(10) DEFAULT NULL,
  [시군구] varchar(15) DEFAULT NULL,
  [읍면동리] varchar(15) DEFAULT NULL,
  [지번] varchar(10) DEFAULT NULL,
  [관종] varchar(15) DEFAULT NULL,
  [규격] varchar(15) DEFAULT NULL,
  [형태] varchar(15) DEFAULT NULL,
  [배수체계] varchar(15) DEFAULT NULL,
  [맨홀번호] varchar(15) DEFAULT NULL,
  [맨홀형태] varchar(15) DEFAULT NULL,
  [맨홀뚜껑] varchar(15) DEFAULT NULL,
  [맨홀EL] real DEFAULT NULL,
  [맨홀관저고] real DEFAULT NULL,
  [맨홀깊이] real DEFAULT NULL,
  [맨홀인버트] varchar(15) DEFAULT NULL,
  [맨홀유향] varchar(15) DEFAULT NULL,
  [맨홀번호2] varchar(15) DEFAULT NULL,
  [맨홀형태2] varchar(15) DEFAULT NULL,
  [맨홀뚜껑2] varchar(15) DEFAULT NULL,
  [맨홀EL2] real DEFAULT NULL,
  [맨홀관저고2] real DEFAULT NULL,
  [맨홀깊이2] real DEFAULT NULL,
  [맨홀인버트2] varchar(15) DEFAULT NULL,
  [맨홀유향2] varchar(15) DEFAULT NULL,
  [연장] real DEFAULT NULL,
  [총주행거리] real DEFAULT NULL,
  [미주행발생지점] real DEFAULT NULL,
  [미주행사유] varchar(20) DEFAULT NULL,
  [미주행비고] varchar(50) DEFAULT NULL,
  [미주행발생지점2] real DEFAULT NULL,
  [미주행사유2] varchar(20) DEFAULT NULL,
  [미주행비고2] varchar(50) DEFAULT NULL,
  [비고] varchar(100) DEFAULT NULL,
  [CD번호] varchar(15) DEFAULT NULL,
  [동영상파일] varchar(100) DEFAULT NULL,
  PRIMARY KEY ([보고서번호]),
  CONSTRAINT [FK_BIZCODE] FOREIGN KEY ([사업코드]) REFERENCES [사업정보] ([사업코드]) ON DELETE CASCADE ON UPDATE CASCADE
);
CREATE INDEX [IX_BIZCODE] ON [보고서정보] ([사업코드]);
CREATE TABLE [이상정보] (
  [보고서번호] varchar(30) NOT NULL,
  [이상번호] varchar(36) NOT NULL,
  [주행방향] varchar(10) DEFAULT NULL,
  [거리] real NOT NULL,
  [등급] varchar(1) DEFAULT NULL,
  [이상항목] varchar(20) DEFAULT NULL,
  [사분면] varchar(10) DEFAULT NULL,
  [비고] varchar(50) DEFAULT NULL,
  [이상그림] blob,
  [이상그림위치] varchar(10) DEFAULT NULL,
  PRIMARY KEY ([이상번호]),
  CONSTRAINT [FK_REPORTNO] FOREIGN KEY ([보고서번호]) REFERENCES [보고서정보] ([보고서번호]) ON DELETE CASCADE ON UPDATE CASCADE
);
CREATE INDEX [IX_REPORTNO] ON [이상정보] ([보고서번호]);
