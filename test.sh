#!/bin/bash
# Builds everything, recreates the database vellano and runs all tests under mono (GUI on Xvfb :99).
set -e
cd "$(dirname "$0")"
dotnet build VellaNo.sln -nologo -v q
db/recreate.sh
if ! pgrep -x Xvfb >/dev/null; then
    Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &
    sleep 2
fi
RUNNER="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
DISPLAY=${DISPLAY:-:99} mono "$RUNNER" tests/VellaNo.Tests/bin/Debug/net48/VellaNo.Tests.dll -noshadow -parallel none "$@"
