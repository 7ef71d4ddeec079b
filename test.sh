#!/usr/bin/env bash
# Builds everything, serves the application as start.sh does (on TEST_PORT, 18080 unless set), runs the tests
# against it, and stops it.
set -euo pipefail
source "$(dirname "$0")/host/host.sh"
PORT=${TEST_PORT:-18080}
install_packages
dotnet build "$ROOT/tests/PictureFileManager.Tests.csproj"
trap stop_host EXIT
start_host "$PORT"
APP_URL="http://127.0.0.1:$PORT/" APP_WEBROOT="$WEBROOT" dotnet test --no-build "$ROOT/tests/PictureFileManager.Tests.csproj"
