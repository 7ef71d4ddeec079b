#!/usr/bin/env bash
# Builds the web application and serves it at http://127.0.0.1:${PORT:-8080}/ until stopped.
set -euo pipefail
source "$(dirname "$0")/host/host.sh"
PORT=${PORT:-8080}
install_packages
dotnet build "$WEBROOT/PictureFileManager.csproj"
trap stop_host EXIT
start_host "$PORT"
echo "serving http://127.0.0.1:$PORT/ (Ctrl+C stops)"
wait "$NGINX_PID"
