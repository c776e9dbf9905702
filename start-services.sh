#!/usr/bin/env bash
# Starts the local services: MariaDB on 127.0.0.1:3306 with the BradeNo database (schema in BradeNo.Persistance/sql), and nginx
# on http://127.0.0.1:8380 in front of Mono's FastCGI server, which hosts the update service at
# /EasyTaskControlUpdateService/ and the error-report stand-in (stubs/ErrorReportService) at /EmailSenderWS/.
# A service that already runs is left as it is; the schema is applied every time (it keeps existing data).
set -euo pipefail
cd "$(dirname "$0")"
RUN=/tmp/easytaskcontrol-services
mkdir -p "$RUN"
up() { (exec 3<>/dev/tcp/127.0.0.1/$1) 2>/dev/null; }
wait_up() { for _ in $(seq 150); do up "$1" && return 0; sleep 0.2; done; echo "nothing listens on 127.0.0.1:$1" >&2; return 1; }

up 3306 || service mariadb start >/dev/null
wait_up 3306
mariadb -uroot <<'SQL'
CREATE DATABASE IF NOT EXISTS bradeno CHARACTER SET utf8mb4;
CREATE USER IF NOT EXISTS 'bradeno'@'127.0.0.1' IDENTIFIED BY 'bradeno';
GRANT ALL ON bradeno.* TO 'bradeno'@'127.0.0.1';
SQL
mariadb -uroot bradeno < BradeNo.Persistance/sql/BradeNo.sql

SITE=EasyTaskControl.UpdateService
[ -f $SITE/src/bin/EasyTaskControl.UpdateService.dll ] || dotnet build $SITE/EasyTaskControl.UpdateService.csproj -nologo -v q -clp:ErrorsOnly
if ! up 9071; then
  nohup fastcgi-mono-server4 /socket=tcp:127.0.0.1:9071 \
    /applications=/EasyTaskControlUpdateService:$PWD/$SITE/src/,/EmailSenderWS:$PWD/stubs/ErrorReportService/ >"$RUN/fastcgi.log" 2>&1 &
  wait_up 9071
fi
if ! up 8380; then
  cat >"$RUN/nginx.conf" <<EOF
pid $RUN/nginx.pid;
events {}
http {
  access_log off;
  server {
    listen 127.0.0.1:8380;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:9071;
    }
  }
}
EOF
  nginx -c "$RUN/nginx.conf" -p "$RUN" -e "$RUN/nginx-error.log"
  wait_up 8380
fi
