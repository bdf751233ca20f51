-- The one server account ElmeLix connects with (Constant.AdminID / Constant.AdminPwd).
-- Loaded once, by scripts/services.sh, on a fresh data folder; @ADMIN_PWD@ is replaced there.
-- mariadb-install-db has made root@localhost and root@127.0.0.1 without a password.
CREATE USER IF NOT EXISTS 'root'@'localhost';
CREATE USER IF NOT EXISTS 'root'@'127.0.0.1';
ALTER USER 'root'@'localhost' IDENTIFIED BY '@ADMIN_PWD@';
ALTER USER 'root'@'127.0.0.1' IDENTIFIED BY '@ADMIN_PWD@';
GRANT ALL PRIVILEGES ON *.* TO 'root'@'localhost' WITH GRANT OPTION;
GRANT ALL PRIVILEGES ON *.* TO 'root'@'127.0.0.1' WITH GRANT OPTION;
FLUSH PRIVILEGES;
