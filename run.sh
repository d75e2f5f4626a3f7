#!/bin/bash
# Builds the site, makes its database from src/App_Data/schema.sql when it is missing, and serves the site folder
# ($1, src/ by default) on http://127.0.0.1:$PORT (8080 by default) with fastcgi-mono-server4 behind nginx until stopped.
set -e
root=$(cd "$(dirname "$0")" && pwd)
site=$(cd "${1:-$root/src}" && pwd)
port=${PORT:-8080}
dotnet build "$root/src/LORRAREN.csproj" -nologo -v q
[ -f "$site/App_Data/ASPNETDB.sdf" ] || sqlite3 "$site/App_Data/ASPNETDB.sdf" < "$root/src/App_Data/schema.sql"
run=$(mktemp -d)
trap 'kill $(jobs -p) 2>/dev/null; rm -rf "$run"' EXIT
trap 'exit 0' INT TERM
cat > "$run/nginx.conf" <<CONF
daemon off;
pid $run/nginx.pid;
error_log stderr;
events {}
http {
    access_log off;
    client_body_temp_path $run;
    server {
        listen 127.0.0.1:$port;
        location / {
            root $site;
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_pass 127.0.0.1:$((port + 1));
        }
    }
}
CONF
fastcgi-mono-server4 /applications=/:"$site" /socket=tcp:127.0.0.1:$((port + 1)) &
nginx -c "$run/nginx.conf" &
echo "Serving http://127.0.0.1:$port/ (Ctrl-C stops it)"
wait -n
