#!/usr/bin/env bash
# ./run.sh start : installs what is missing, starts MariaDB, builds, serves the site at http://127.0.0.1:8080/ until Ctrl-C.
# ./run.sh test  : the same on port 8081, then runs the tests in tests/ against it and stops what it started.
set -e
cd "$(dirname "$0")"
root=$PWD run=$PWD/.run port=8080 fcgi=9000
[ "$1" = test ] && port=8081 fcgi=9001
[ "$1" = test ] || [ "$1" = start ] || { echo "usage: $0 start|test"; exit 2; }

need=""
for p in mono-devel mono-fastcgi-server4 libmono-microsoft-web-infrastructure1.0-cil nginx-light mariadb-server mariadb-client; do
  dpkg -s $p >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then apt-get update -qq; DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need >/dev/null; fi

pids=()
stop() { for p in "${pids[@]}"; do kill $p 2>/dev/null || true; done; wait 2>/dev/null || true; }
trap stop EXIT
trap 'exit 130' INT TERM

# MariaDB on its own data dir and port; MySql.Data 6.9 needs the old-mode below to talk to MariaDB 10.10+.
mkdir -p $run/db $run/nginx/tmp
chown mysql:mysql $run/db
sock=$run/db/mysqld.sock
[ -d $run/db/data/mysql ] || mariadb-install-db --user=mysql --datadir=$run/db/data --auth-root-authentication-method=socket >/dev/null
mariadbd --user=mysql --datadir=$run/db/data --socket=$sock --port=3307 --bind-address=127.0.0.1 \
  --pid-file=$run/db/mysqld.pid --log-error=$run/db/error.log --old-mode=UTF8_IS_UTF8MB3,NO_NULL_COLLATION_IDS &
pids+=($!)
for i in $(seq 60); do mariadb-admin --socket=$sock ping >/dev/null 2>&1 && break; sleep 1; done
mariadb --socket=$sock -e "CREATE DATABASE IF NOT EXISTS career;
  CREATE USER IF NOT EXISTS 'career'@'localhost' IDENTIFIED BY 'career'; GRANT ALL ON career.* TO 'career'@'localhost';
  CREATE USER IF NOT EXISTS 'career'@'127.0.0.1' IDENTIFIED BY 'career'; GRANT ALL ON career.* TO 'career'@'127.0.0.1';"
mariadb --socket=$sock career < src/App_Data/career.sql

dotnet build src/Template.csproj -nologo -v q

fastcgi-mono-server4 /applications=/:$root/src /socket=tcp:127.0.0.1:$fcgi > $run/fastcgi-$port.log 2>&1 &
pids+=($!)
cat > $run/nginx/nginx-$port.conf <<CONF
daemon off; pid $run/nginx/nginx-$port.pid; error_log $run/nginx/error-$port.log;
events {}
http {
  access_log off; client_max_body_size 20m;
  client_body_temp_path $run/nginx/tmp/body; fastcgi_temp_path $run/nginx/tmp/fastcgi; proxy_temp_path $run/nginx/tmp/proxy;
  uwsgi_temp_path $run/nginx/tmp/uwsgi; scgi_temp_path $run/nginx/tmp/scgi;
  server {
    listen 127.0.0.1:$port; root $root/src;
    location / {
      include /etc/nginx/fastcgi_params; fastcgi_param PATH_INFO ""; fastcgi_read_timeout 300;
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name; fastcgi_pass 127.0.0.1:$fcgi;
    }
  }
}
CONF
nginx -c $run/nginx/nginx-$port.conf -p $run/nginx &
pids+=($!)
for i in $(seq 120); do curl -sf -o /dev/null http://127.0.0.1:$port/ && break; sleep 2; done

if [ "$1" = test ]; then
  SITE=http://127.0.0.1:$port/ DBSOCK=$sock dotnet test tests -nologo -v q
else
  echo "Site at http://127.0.0.1:$port/ (Ctrl-C stops it)"
  wait
fi
