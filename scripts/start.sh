#!/usr/bin/env bash
# Starts ElmeLix with its services on loopback (MariaDB, CUPS, the sign-in stand-in), on $DISPLAY
# or, without one, under Xvfb. Stops the services when the program ends.
set -eu
cd "$(dirname "$0")/.."
source scripts/services.sh
install_packages
dotnet build ElmeLix.csproj -nologo -v q
trap stop_services EXIT
start_services
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then
  mono bin/Debug/net48/ElmeLix.exe
else
  xvfb-run -a -s "-screen 0 1280x1024x24" mono bin/Debug/net48/ElmeLix.exe
fi
