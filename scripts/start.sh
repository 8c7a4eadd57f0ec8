#!/usr/bin/env bash
# Starts the whole program on 127.0.0.1: the project's MariaDB, the site under Mono's FastCGI
# server, nginx in front of it on port PORT (default 8080), and the local SMTP and translation
# stand-ins (stubs/).
#   scripts/start.sh          build, start everything, print the address
#   scripts/start.sh stop     stop all of it
set -e
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
PORT="${PORT:-8080}"
FCGI_PORT="${FCGI_PORT:-9000}"
RUN="$ROOT/.data/run"
cd "$ROOT"

stop() {
  [ -f "$RUN/nginx.pid" ] && kill "$(cat "$RUN/nginx.pid")" 2>/dev/null || true
  [ -f "$RUN/fcgi.pid" ] && kill "$(cat "$RUN/fcgi.pid")" 2>/dev/null || true
  [ -f "$RUN/translate.pid" ] && kill "$(cat "$RUN/translate.pid")" 2>/dev/null || true
  [ -f "$RUN/smtpsink.pid" ] && kill "$(cat "$RUN/smtpsink.pid")" 2>/dev/null || true
  rm -f "$RUN/nginx.pid" "$RUN/fcgi.pid" "$RUN/translate.pid" "$RUN/smtpsink.pid"
}

if [ "$1" = "stop" ]; then stop; scripts/db.sh stop; exit 0; fi

[ "$NO_BUILD" = "1" ] || dotnet build GALVATRA.sln -nologo -v q -clp:ErrorsOnly
scripts/db.sh start
stop
mkdir -p "$RUN/tmp"
cat > "$RUN/nginx.conf" <<CONF
pid $RUN/nginx.pid;
error_log $RUN/nginx.err;
events {}
http {
  access_log off;
  client_max_body_size 50m;
  client_body_temp_path $RUN/tmp;
  fastcgi_temp_path $RUN/tmp;
  server {
    listen 127.0.0.1:$PORT;
    root $ROOT/site;
    # every text response says it is UTF-8 (Mono sends text/html without a charset)
    charset utf-8;
    charset_types text/javascript application/javascript application/json text/css text/xml text/plain;
    # folder addresses without the last slash, answered here so the redirect keeps host and port
    location ~ ^/(adminsoft|wap)\$ { return 301 \$scheme://\$http_host\$uri/\$is_args\$args; }
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_read_timeout 300;
      fastcgi_pass 127.0.0.1:$FCGI_PORT;
    }
  }
}
CONF
MONO_IOMAP=all nohup fastcgi-mono-server4 /applications=/:"$ROOT/site/" /socket=tcp:127.0.0.1:$FCGI_PORT \
  > "$RUN/fcgi.log" 2>&1 &
echo $! > "$RUN/fcgi.pid"
# the translation stand-in (stubs/TranslateService) on the address of the TranslateUrl setting
TRANSLATE_URL=$(sed -n 's/.*key="TranslateUrl" value="\([^"]*\)".*/\1/p' site/Web.config)
nohup mono bin/TranslateService.exe "$TRANSLATE_URL" > "$RUN/translate.log" 2>&1 &
echo $! > "$RUN/translate.pid"
# the SMTP sink (stubs/SmtpSink) on 127.0.0.1:2525, the smtp_server of the config table; mails land in .data/mail
nohup mono bin/SmtpSink.exe "$ROOT/.data/mail" > "$RUN/smtpsink.log" 2>&1 &
echo $! > "$RUN/smtpsink.pid"
nginx -c "$RUN/nginx.conf"
for i in $(seq 1 120); do
  code=$(curl -s -o /dev/null -w "%{http_code}" -m 120 "http://127.0.0.1:$PORT/adminsoft/Login.aspx" || true)
  [ "$code" != "000" ] && [ "$code" != "502" ] && break
  sleep 1
done
echo "Site: http://127.0.0.1:$PORT/   Back office: http://127.0.0.1:$PORT/adminsoft/Login.aspx (admin / admin123)"
