# The host that start.sh and test.sh share: Debian's packages, the build, and fastcgi-mono-server4 behind
# nginx on 127.0.0.1. Source it; it defines the functions below.
ROOT=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
WEBROOT="$ROOT/src/PictureFileManager"

install_packages() {
    local need=() package
    for package in mono-complete mono-fastcgi-server4 nginx-light; do
        dpkg -s "$package" >/dev/null 2>&1 || need+=("$package")
    done
    if [ ${#need[@]} -gt 0 ]; then
        apt-get update -q
        DEBIAN_FRONTEND=noninteractive apt-get install -y -q --no-install-recommends "${need[@]}"
    fi
}

# start_host PORT [WEBROOT]: serves the web root at http://127.0.0.1:PORT/ and waits until it answers.
start_host() {
    local port=$1 fcgiport=$(($1 + 1)) webroot=${2:-$WEBROOT} tries
    RUN=$(mktemp -d)
    chmod 755 "$RUN"  # nginx's workers keep request bodies in it
    sed -e "s|@RUN@|$RUN|g" -e "s|@PORT@|$port|g" -e "s|@FCGIPORT@|$fcgiport|g" -e "s|@WEBROOT@|$webroot|g" \
        "$ROOT/host/nginx.conf" > "$RUN/nginx.conf"
    fastcgi-mono-server4 /applications=/:"$webroot/" /socket=tcp:127.0.0.1:"$fcgiport" > "$RUN/fastcgi.log" 2>&1 &
    FCGI_PID=$!
    nginx -c "$RUN/nginx.conf" &
    NGINX_PID=$!
    for tries in $(seq 120); do
        curl -sf -o /dev/null "http://127.0.0.1:$port/FileManager/DownloadFile.aspx?FileName=" && return 0
        sleep 1
    done
    echo "the host did not answer on port $port; see $RUN" >&2
    return 1
}

stop_host() {
    kill "$NGINX_PID" "$FCGI_PID" 2>/dev/null || true
    wait "$NGINX_PID" "$FCGI_PID" 2>/dev/null || true
}
