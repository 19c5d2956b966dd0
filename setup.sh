#!/usr/bin/env bash
# Installs and starts what BarList needs on this machine, as root; safe to run again.
# Debian packages: Mono and GDI+ (Windows Forms), Xvfb (a display), SQLite, MariaDB (the usage-log
# server), DejaVu (the report font), poppler-utils (the tests read the PDF reports). Services: MariaDB with logsDB.logs and the user of src/App.config,
# and the download stand-in (stubs/downloads served on port 80).
set -euo pipefail
cd "$(dirname "$0")"

packages="mono-devel libgdiplus xvfb xauth libsqlite3-0 sqlite3 mariadb-server fonts-dejavu-core poppler-utils"
missing=""
for p in $packages; do
  dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"
done
if [ -n "$missing" ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y $missing
fi

setting() {
  python3 -c "import sys, xml.etree.ElementTree as t; print(t.parse('src/App.config').find(\".//setting[@name='$1']/value\").text)"
}
server=$(setting server)
user=$(setting user)
pass=$(setting pass)

if ! mariadb-admin ping >/dev/null 2>&1; then
  service mariadb start >/dev/null
  for i in $(seq 30); do mariadb-admin ping >/dev/null 2>&1 && break; sleep 1; done
fi
mariadb <<SQL
CREATE DATABASE IF NOT EXISTS logsDB;
CREATE TABLE IF NOT EXISTS logsDB.logs (id INT AUTO_INCREMENT PRIMARY KEY, \`key\` VARCHAR(100), logdate DATETIME, action VARCHAR(100), version VARCHAR(50));
CREATE USER IF NOT EXISTS '$user'@'localhost' IDENTIFIED BY '$pass';
CREATE USER IF NOT EXISTS '$user'@'$server' IDENTIFIED BY '$pass';
GRANT SELECT, INSERT ON logsDB.* TO '$user'@'localhost';
GRANT SELECT, INSERT ON logsDB.* TO '$user'@'$server';
SQL

if ! (exec 3<>"/dev/tcp/$server/80") 2>/dev/null; then
  nohup python3 -m http.server 80 --bind "$server" --directory stubs >/dev/null 2>&1 &
  for i in $(seq 20); do (exec 3<>"/dev/tcp/$server/80") 2>/dev/null && break; sleep 0.5; done
fi
