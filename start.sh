#!/bin/bash
# Installs what is missing, builds and serves the page. Run as root; safe to run again.
set -e
cd "$(dirname "$0")"
app=$PWD/src
packages="mono-complete mono-fastcgi-server4 nginx-light postgresql"
dpkg -s $packages > /dev/null 2>&1 || { apt-get update && apt-get install -y $packages; }
dotnet build src
pg_isready -q || rm -f /var/lib/postgresql/*/main/postmaster.pid
service postgresql start
if ! su postgres -c "psql -Atc \"SELECT 1 FROM pg_database WHERE datname = 'attendance'\"" | grep -q 1; then
    su postgres -c "psql -c \"CREATE ROLE attendance LOGIN PASSWORD 'attendance'\" -c 'CREATE DATABASE attendance OWNER attendance'"
    PGPASSWORD=attendance psql -h localhost -U attendance -d attendance -f src/schema.sql
fi
pkill -f fastcgi-mono-server4.exe || true
nohup fastcgi-mono-server4 /applications=/:$app /socket=tcp:127.0.0.1:9000 > /tmp/fastcgi-mono-server4.log 2>&1 &
cat > /etc/nginx/conf.d/attendance.conf <<CONF
server {
    listen 127.0.0.1:8080;
    root $app;
    location / {
        include /etc/nginx/fastcgi_params;
        fastcgi_param PATH_INFO "";
        fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
        fastcgi_pass 127.0.0.1:9000;
    }
}
CONF
nginx -s reload 2> /dev/null || nginx
url=http://127.0.0.1:8080/AttendanceMOD/AttendancePeriod_Master_Settings_New.aspx
for i in $(seq 120); do curl -sf -o /dev/null $url && break; sleep 1; done
echo "The page is at $url"
