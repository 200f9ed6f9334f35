#!/usr/bin/env bash
# Installs what is missing, builds src/, starts MariaDB (data in .run/) and the host
# (fastcgi-mono-server4 behind nginx) on 127.0.0.1, then either runs the tests (./run.sh test)
# or serves http://127.0.0.1:8080 until stopped (./run.sh serve). It stops what it started.
set -euo pipefail
cd "$(dirname "$0")"
root=$PWD run=$PWD/.run
packages="nginx mariadb-server mariadb-client mono-fastcgi-server4 libmono-microsoft-web-infrastructure1.0-cil curl"
dpkg -s $packages >/dev/null 2>&1 || { apt-get update && DEBIAN_FRONTEND=noninteractive apt-get install -y $packages; }
dotnet build src

rm -rf "$run" && mkdir -p "$run"
trap 'kill $(jobs -p) 2>/dev/null; wait' EXIT
db="mariadb --socket=$run/db.sock -u root"
mariadb-install-db --datadir="$run/db" --user=root >/dev/null
mariadbd --datadir="$run/db" --socket="$run/db.sock" --bind-address=127.0.0.1 --port=3306 --user=root &
until $db -e 'SELECT 1' >/dev/null 2>&1; do sleep 1; done
$db -e "CREATE DATABASE restaurant; CREATE USER restaurant@'127.0.0.1' IDENTIFIED BY 'restaurant';
  GRANT ALL ON restaurant.* TO restaurant@'127.0.0.1';"
$db restaurant < src/App_Data/restaurant.sql

fastcgi-mono-server4 /applications=/:"$root/src/" /socket=tcp:127.0.0.1:9000 &
cat > "$run/nginx.conf" <<CONF
pid $run/nginx.pid;
error_log $run/nginx.log;
events {}
http {
  access_log off;
  server {
    listen 127.0.0.1:8080;
    root $root/src;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass 127.0.0.1:9000;
    }
  }
}
CONF
nginx -p "$run" -c "$run/nginx.conf" -g 'daemon off;' &
until curl -s -o /dev/null http://127.0.0.1:8080/SignIn; do sleep 1; done

if [ "${1:-}" = test ]; then
  $db restaurant < tests/data.sql
  dotnet test tests
else
  echo "Serving http://127.0.0.1:8080 (sign in at /SignIn); Ctrl+C stops it."
  wait
fi
