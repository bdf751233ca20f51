#!/usr/bin/env bash
# The services ElmeLix needs here, on loopback only: MariaDB (Sicasmaster and the member
# databases), CUPS with a cups-pdf default printer, and the sign-in stand-in server.
#   source scripts/services.sh; install_packages; start_services; ... ; stop_services
ROOT="$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)"
RUN="${ELMELIX_RUN:-/tmp/elmelix-run}"
PACKAGES="mono-devel libmono-system-windows-forms4.0-cil libmono-sqlite4.0-cil sqlite3 xvfb xauth fonts-nanum cups printer-driver-cups-pdf mariadb-server mariadb-client"

install_packages() {
  local missing=""
  for p in $PACKAGES; do
    dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
  done
  if [ -n "$missing" ]; then
    echo "installing:$missing"
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $missing >/dev/null
  fi
}

start_mariadb() {
  mkdir -p "$RUN"
  if [ ! -d "$RUN/mysql/mysql" ]; then
    mariadb-install-db --datadir="$RUN/mysql" --user=root --auth-root-authentication-method=normal >/dev/null
    FRESH=1
  fi
  mariadbd --no-defaults --datadir="$RUN/mysql" --socket="$RUN/mysql.sock" --pid-file="$RUN/mysql.pid" \
    --bind-address=127.0.0.1 --port=3306 --user=root --skip-name-resolve \
    --character-set-server=utf8mb4 --collation-server=utf8mb4_general_ci >"$RUN/mysql.log" 2>&1 &
  for _ in $(seq 60); do
    [ -S "$RUN/mysql.sock" ] && break
    sleep 1
  done
  if [ -n "${FRESH:-}" ] && [ -f "$ROOT/db/mysql/account.sql" ]; then
    sed "s/@ADMIN_PWD@/$ADMIN_PWD/g" "$ROOT/db/mysql/account.sql" | mariadb --socket="$RUN/mysql.sock" -uroot
  fi
  for f in "$ROOT"/db/mysql/[0-9]*.sql; do
    if [ -f "$f" ]; then mariadb --socket="$RUN/mysql.sock" -uroot -p"$ADMIN_PWD" < "$f"; fi
  done
}

# cups-pdf writes every job as a PDF into ELMELIX_PDF_DIR (Out in /etc/cups/cups-pdf.conf; the
# backend reads it for each job, so cupsd needs no restart).
start_cups() {
  ELMELIX_PDF_DIR="$RUN/pdf"
  export ELMELIX_PDF_DIR
  mkdir -p "$ELMELIX_PDF_DIR"
  sed -i -e "s|^Out .*|Out $ELMELIX_PDF_DIR|" -e "s|^#\?AnonDirName .*|AnonDirName $ELMELIX_PDF_DIR|" /etc/cups/cups-pdf.conf
  if ! lpstat -r 2>/dev/null | grep -q "is running"; then
    cupsd -f >"$RUN/cupsd.log" 2>&1 &
    echo $! >"$RUN/cupsd.pid"
    for _ in $(seq 40); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 0.5; done
  fi
  lpstat -p PDF >/dev/null 2>&1 || lpadmin -p PDF -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd
  lpadmin -d PDF
  echo "PDF printer: PDF files go to $ELMELIX_PDF_DIR"
}

start_server() {
  mkdir -p "$RUN"
  dotnet build "$ROOT/stubs/ElmeLixServer/ElmeLixServer.csproj" -nologo -v q
  mono "$ROOT/stubs/ElmeLixServer/bin/Debug/net48/ElmeLixServer.exe" --bind 127.0.0.1 --port 2010 >"$RUN/server.log" 2>&1 &
  echo $! >"$RUN/server.pid"
  for _ in $(seq 60); do
    (exec 3<>/dev/tcp/127.0.0.1/2010) 2>/dev/null && break
    sleep 0.5
  done
}

start_services() {
  ADMIN_PWD="$(sed -n 's/.*AdminPwd = "\(.*\)";.*/\1/p' "$ROOT/002_fenrizadaolib/src/common/Constant.cs")"
  export ADMIN_PWD
  start_mariadb
  start_cups
  start_server
}

stop_services() {
  if [ -f "$RUN/server.pid" ]; then kill "$(cat "$RUN/server.pid")" 2>/dev/null; fi
  if [ -f "$RUN/mysql.pid" ]; then kill "$(cat "$RUN/mysql.pid")" 2>/dev/null; sleep 2; fi
  if [ -f "$RUN/cupsd.pid" ]; then kill "$(cat "$RUN/cupsd.pid")" 2>/dev/null; fi
  rm -rf "$RUN"
}
