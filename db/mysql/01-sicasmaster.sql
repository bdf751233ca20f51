-- Sicasmaster: the server's master database (Constant.AdminDB), read through MySqlAdmin.
-- Users (users/UserMgr.cs, and the sign-in server), Notice (bbs/NoticeMgr.cs),
-- Zipcode (users/ZipcodeMgt.cs), updatefile (FrmMain.CheckUpdate).
-- Loaded on every start of the services: everything here may run again.
-- Each member's own database is named after the member's user ID and is made by
-- FrmManageRptNet.GetCreateDBQuery (by the sign-in server when it is missing).
SET NAMES utf8mb4;
CREATE DATABASE IF NOT EXISTS Sicasmaster DEFAULT CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
USE Sicasmaster;

-- 회원
CREATE TABLE IF NOT EXISTS Users (
  UID        INT NOT NULL AUTO_INCREMENT,
  UserName   VARCHAR(50)  NOT NULL,
  UserID     VARCHAR(50)  NOT NULL,
  UserPwd    VARCHAR(50)  NOT NULL,
  UserLevel  TINYINT UNSIGNED NULL DEFAULT 0,
  Company    VARCHAR(100) NULL,
  Department VARCHAR(100) NULL,
  EMail      VARCHAR(100) NOT NULL DEFAULT '',
  Mobile     VARCHAR(20)  NOT NULL DEFAULT '',
  Phone      VARCHAR(20)  NOT NULL DEFAULT '',
  Zipcode    VARCHAR(7)   NOT NULL DEFAULT '',
  Addr       VARCHAR(200) NOT NULL DEFAULT '',
  Addr2      VARCHAR(200) NOT NULL DEFAULT '',
  Job        VARCHAR(50)  NULL,
  Homepage   VARCHAR(200) NULL,
  Position   VARCHAR(50)  NULL,
  Coin       INT NOT NULL DEFAULT 0,
  Visit      INT NOT NULL DEFAULT 0,
  RegDate    DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (UID),
  UNIQUE KEY UserID (UserID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- 공지사항
CREATE TABLE IF NOT EXISTS Notice (
  UID     INT NOT NULL AUTO_INCREMENT,
  GID     INT NOT NULL DEFAULT 0,
  UserID  VARCHAR(50)  NOT NULL,
  Title   VARCHAR(200) NOT NULL,
  Content TEXT NULL,
  Html    TINYINT UNSIGNED NOT NULL DEFAULT 0,
  RegDate DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  File1   VARCHAR(200) NULL,
  File2   VARCHAR(200) NULL,
  PRIMARY KEY (UID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- 우편번호
CREATE TABLE IF NOT EXISTS Zipcode (
  id      INT NOT NULL AUTO_INCREMENT,
  zipcode VARCHAR(7)  NOT NULL,
  sido    VARCHAR(20) NOT NULL,
  gugun   VARCHAR(20) NOT NULL DEFAULT '',
  dong    VARCHAR(50) NOT NULL DEFAULT '',
  ri      VARCHAR(50) NOT NULL DEFAULT '',
  bunji   VARCHAR(50) NOT NULL DEFAULT '',
  PRIMARY KEY (id),
  KEY zipcode (zipcode)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- 업데이트 파일: lang = Constant.LocalLang, regdate = the build's version number (version.dat)
CREATE TABLE IF NOT EXISTS updatefile (
  UID      INT NOT NULL AUTO_INCREMENT,
  lang     INT NOT NULL DEFAULT 0,
  regdate  DECIMAL(14,2) NOT NULL,
  filename VARCHAR(200) NOT NULL DEFAULT '',
  PRIMARY KEY (UID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- The member to try the program with: demo / demo1234 (member database `userid1`, made at sign-in).
INSERT IGNORE INTO Users (UID, UserName, UserID, UserPwd, UserLevel, Company, Department, EMail, Mobile, Phone,
  Zipcode, Addr, Addr2, Job, Homepage, Position, Coin, Visit, RegDate)
VALUES (1, '홍길동', 'demo', 'demo1234', 1, '한국관로조사', '조사팀', 'demo@example.com', '010-0000-0000', '02-000-0000',
  '100-011', '서울특별시 중구 충무로1가', '1층', '조사원', '', '팀장', 1000, 0, '2015-04-10 09:00:00');

INSERT IGNORE INTO Notice (UID, GID, UserID, Title, Content, Html, RegDate, File1, File2)
VALUES (1, 0, 'admin', '관로조사 프로그램 사용 안내', '프로그램 설치 후 로그인하여 사업을 등록하십시오.', 0, '2015-04-10 09:00:00', '', ''),
       (2, 0, 'admin', '서버 점검 안내', '<p>서버 점검 중에는 인터넷 프로젝트 내보내기를 사용할 수 없습니다.</p>', 1, '2015-04-20 09:00:00', '', '');

INSERT IGNORE INTO Zipcode (id, zipcode, sido, gugun, dong, ri, bunji)
VALUES (1, '100-011', '서울', '중구', '충무로1가', '', ''),
       (2, '135-080', '서울', '강남구', '역삼동', '', ''),
       (3, '302-120', '대전', '서구', '둔산동', '', ''),
       (4, '445-380', '경기', '화성시', '남양읍', '남양리', '1-1');

-- The shipped build (version.dat 20150410) is the newest for lang 0.
INSERT IGNORE INTO updatefile (UID, lang, regdate, filename)
VALUES (1, 0, 20150410, 'ElmeLix.exe');
