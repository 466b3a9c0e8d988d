#!/usr/bin/env bash
# Web panel host: builds the site folder bin/Web (014 + 012) and serves it with fastcgi-mono-server4 behind nginx
# on 127.0.0.1:PORT (default 52188, the port the panel's InnerSvrCls falls back to).
#   knightweb.sh start [PORT]   build (skipped with KNIGHTWEB_NOBUILD=1) and start
#   knightweb.sh stop [PORT]    stop
set -euo pipefail
HERE="$(cd "$(dirname "$0")" && pwd)"
ROOT="$(cd "$HERE/../.." && pwd)"
SITE="$ROOT/bin/Web"
PORT="${2:-52188}"
FCGI=$((PORT + 1))
RUN="$ROOT/bin/WebHost/$PORT"

stop() {
    [ -f "$RUN/nginx.pid" ] && kill "$(cat "$RUN/nginx.pid")" 2>/dev/null || true
    [ -f "$RUN/fastcgi.pid" ] && kill "$(cat "$RUN/fastcgi.pid")" 2>/dev/null || true
    rm -f "$RUN/nginx.pid" "$RUN/fastcgi.pid"
}

case "${1:-start}" in
stop) stop ;;
start)
    [ "${KNIGHTWEB_NOBUILD:-}" = 1 ] || dotnet build "$HERE/../Cysafen.Knight.KnightWeb.csproj" -v q -nologo
    stop
    # MariaDB for the panel's MySQL jobs: Knight.config connects to 127.0.0.1:3306 as knighttest (as .ci/run makes it).
    mysqladmin ping >/dev/null 2>&1 || service mariadb start >/dev/null 2>&1 || true
    for h in localhost 127.0.0.1; do mysql -e "CREATE USER IF NOT EXISTS 'knighttest'@'$h' IDENTIFIED BY 'knighttest'; GRANT ALL PRIVILEGES ON *.* TO 'knighttest'@'$h' WITH GRANT OPTION;" 2>/dev/null || true; done
    # Mono's emulated registry for the host: the seed of stubs/registry (Terminal Server keys), copied once.
    [ -d "$RUN/registry" ] || { mkdir -p "$RUN"; cp -r "$ROOT/stubs/registry" "$RUN/registry"; }
    mkdir -p "$RUN/registry/LocalMachine/system/currentcontrolset/services/knightservice"
    # The panel finds the service through HKLM\SYSTEM\CurrentControlSet\Services\KnightService PortNumber (Mono's registry).
    printf '<values>\n<value name="PortNumber"\ntype="int">%s</value>\n</values>\n' "$PORT" \
        > "$RUN/registry/LocalMachine/system/currentcontrolset/services/knightservice/values.xml"
    # Service MySQL (the panel's MySQL pages ask for it first): install folder stubs/mysql with its my.ini (MariaDB), running.
    mkdir -p "$RUN/registry/LocalMachine/system/currentcontrolset/services/mysql"
    printf '<values>\n<value name="ImagePath"\ntype="string">%s</value>\n<value name="Start"\ntype="int">2</value>\n<value name="StandInState"\ntype="int">4</value>\n</values>\n' \
        "$ROOT/stubs/mysql/bin/mysqld.exe" > "$RUN/registry/LocalMachine/system/currentcontrolset/services/mysql/values.xml"
    sed -e "s#@RUN@#$RUN#g" -e "s#@SITE@#$SITE#g" -e "s#@PORT@#$PORT#g" -e "s#@FCGI@#$FCGI#g" "$HERE/nginx.conf" > "$RUN/nginx.conf"
    # Core's GetAppRoot gives a path relative to the working directory under Linux: the host runs from /.
    cd /
    # The ADSI stand-in's store (IIS 6 metabase, local accounts of new sites): its seed, copied once.
    [ -f "$RUN/adsi.xml" ] || cp "$ROOT/stubs/System.DirectoryServices/adsi.xml" "$RUN/adsi.xml"
    MONO_IOMAP=all MONO_REGISTRY_PATH="$RUN/registry" ADSI_STORE="$RUN/adsi.xml" fastcgi-mono-server4 \
        /applications=/:"$SITE" /socket=tcp:127.0.0.1:$FCGI /logfile="$RUN/fastcgi.log" \
        >"$RUN/fastcgi.out" 2>&1 </dev/null &
    echo $! > "$RUN/fastcgi.pid"
    cd "$ROOT"
    USER_ARG=(); [ "$(id -u)" = 0 ] && USER_ARG=(-g "user root;")
    nginx -c "$RUN/nginx.conf" -p "$RUN" "${USER_ARG[@]}" >"$RUN/nginx.out" 2>&1 </dev/null || { cat "$RUN/nginx.out"; exit 1; }
    for i in $(seq 1 100); do
        curl -sf -m 30 -o /dev/null "http://127.0.0.1:$PORT/Login.aspx" && break; sleep 0.3
    done
    echo "web panel: http://127.0.0.1:$PORT/"
    ;;
esac
