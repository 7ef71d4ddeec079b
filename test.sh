#!/usr/bin/env bash
# Builds everything, serves the application as start.sh does (on TEST_PORT, 18080 unless set) from a copy of
# its web root, runs the tests against it, and stops it.
set -euo pipefail
source "$(dirname "$0")/host/host.sh"
PORT=${TEST_PORT:-18080}
install_packages
dotnet build "$ROOT/tests/PictureFileManager.Tests.csproj"
# The tests' files go to a copy of the web root, not to the Files folder that start.sh serves.
TESTROOT="$ROOT/.test-webroot"
rm -rf "$TESTROOT" && mkdir "$TESTROOT"
cp -r "$WEBROOT/bin" "$WEBROOT/FileManager" "$WEBROOT/FileUpload.ashx" "$WEBROOT/web.config" "$TESTROOT/"
trap stop_host EXIT
start_host "$PORT" "$TESTROOT"
APP_URL="http://127.0.0.1:$PORT/" APP_WEBROOT="$TESTROOT" dotnet test --no-build "$ROOT/tests/PictureFileManager.Tests.csproj"
