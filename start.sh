#!/bin/bash
# Starts the web services (LORRAVO.WebServices), the gestores' site (LORRAVO.WebPER) and the push-notification
# stand-in on 127.0.0.1, on the ports of ports.env, from the run folder run/ (database, photos, logs).
# Build first (test.sh builds).
set -e
ROOT=$(cd "$(dirname "$0")" && pwd)
. "$ROOT/ports.env"
RUN=$ROOT/run
mkdir -p "$RUN/fotos" "$RUN/logs" "$RUN/nginx"
[ -f "$RUN/LORRAVO.db" ] || sqlite3 "$RUN/LORRAVO.db" < "$ROOT/LORRAVO.WebServices/src/Database/LORRAVO.sql"
SITE=$ROOT/LORRAVO.WebPER/src
sed -i "s#http://127.0.0.1:[0-9]*/WSWebPER.svc#http://127.0.0.1:$WS_PORT/WSWebPER.svc#" "$SITE/Web.config"

server() { # port fcgi-port app-root
  cat <<NGX
  server {
    listen 127.0.0.1:$1;
    client_max_body_size 50m;
    location / {
      root $3;
      fastcgi_pass 127.0.0.1:$2;
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
    }
  }
NGX
}
cat > "$RUN/nginx/nginx.conf" <<NGX
worker_processes 1;
pid $RUN/nginx/nginx.pid;
error_log $RUN/logs/nginx-error.log;
events { worker_connections 64; }
http {
  access_log $RUN/logs/nginx-access.log;
  client_body_temp_path $RUN/nginx/body;
  fastcgi_temp_path $RUN/nginx/fcgi;
  proxy_temp_path $RUN/nginx/proxy;
  uwsgi_temp_path $RUN/nginx/uwsgi;
  scgi_temp_path $RUN/nginx/scgi;
$(server $WS_PORT $WS_FCGI_PORT "$ROOT/LORRAVO.WebServices/src")
$(server $SITE_PORT $SITE_FCGI_PORT "$SITE")
}
NGX

cd "$RUN"
nohup fastcgi-mono-server4 /applications=/:"$ROOT/LORRAVO.WebServices/src" /socket=tcp:127.0.0.1:$WS_FCGI_PORT \
  > logs/ws-fcgi.log 2>&1 & echo $! > ws-fcgi.pid
nohup fastcgi-mono-server4 /applications=/:"$SITE" /socket=tcp:127.0.0.1:$SITE_FCGI_PORT \
  > logs/site-fcgi.log 2>&1 & echo $! > site-fcgi.pid
nohup mono "$ROOT/stubs/PushService/bin/PushService.exe" $PUSH_PORT "$RUN/toasts.log" \
  > logs/push.log 2>&1 & echo $! > push.pid
nginx -c "$RUN/nginx/nginx.conf" -p "$RUN/nginx" -e "$RUN/logs/nginx-error.log"

for url in "http://127.0.0.1:$WS_PORT/WSWebPER.svc" "http://127.0.0.1:$WS_PORT/WSPhonePER.svc" \
           "http://127.0.0.1:$SITE_PORT/Account/LogOn"; do
  for i in $(seq 1 120); do
    code=$(curl -s -o /dev/null -w '%{http_code}' -m 60 "$url" || true)
    [ "$code" = 200 ] && break
    sleep 1
  done
  echo "$url: $code"
  [ "$code" = 200 ] || { echo "start: $url does not answer (see run/logs)" >&2; exit 1; }
done
