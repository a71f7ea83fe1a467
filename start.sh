#!/bin/bash
# Installs what is missing, builds, loads the seed database afresh and starts the site on 127.0.0.1:$PORT.
set -e
cd "$(dirname "$0")"
WEB=$PWD/src/EAD_Term_Project RUN=$PWD/.run PORT=${PORT:-8080}
MISSING=$(for p in mono-complete mono-fastcgi-server4 nginx-light mariadb-server; do dpkg -s $p >/dev/null 2>&1 || echo $p; done)
if [ -n "$MISSING" ]; then apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $MISSING >/dev/null; fi
dotnet build "$WEB/EAD_Term_Project.csproj" -nologo -v q
bash stop.sh
mkdir -p $RUN/tmp $WEB/Files $WEB/Images /run/mysqld && chown mysql:mysql /run/mysqld
if ! mariadb -e "SELECT 1" >/dev/null 2>&1; then
  mariadbd --user=mysql --bind-address=127.0.0.1 --old-mode=UTF8_IS_UTF8MB3,NO_NULL_COLLATION_IDS >$RUN/mariadb.log 2>&1 &
  echo $! >$RUN/mariadb.pid
  for i in $(seq 60); do mariadb -e "SELECT 1" >/dev/null 2>&1 && break; sleep 1; done
fi
mariadb -e "DROP DATABASE IF EXISTS ead; CREATE DATABASE ead CHARACTER SET utf8mb4;
  CREATE USER IF NOT EXISTS ead@'127.0.0.1' IDENTIFIED BY 'ead'; GRANT ALL ON ead.* TO ead@'127.0.0.1';"
mariadb ead <$WEB/App_Data/ProjectDataBase.sql
TMPDIR=$RUN/tmp fastcgi-mono-server4 /applications=/:$WEB /socket=tcp:127.0.0.1:9071 >$RUN/fastcgi.log 2>&1 &
echo $! >$RUN/fastcgi.pid
cat >$RUN/nginx.conf <<CONF
pid $RUN/nginx.pid;
error_log $RUN/nginx.log;
events {}
http {
  access_log off;
  client_max_body_size 20m;
  client_body_temp_path $RUN/tmp;
  server {
    listen 127.0.0.1:$PORT;
    root $WEB;
    location / {
      fastcgi_pass 127.0.0.1:9071;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
}
CONF
nginx -c $RUN/nginx.conf
for i in $(seq 120); do curl -sf -o /dev/null http://127.0.0.1:$PORT/Home/Index && break; sleep 1; done
echo "Site: http://127.0.0.1:$PORT/"
