#!/usr/bin/env bash
# Starts ElmeLix with its services on loopback (MariaDB, CUPS, the sign-in stand-in), on $DISPLAY
# or, without one, under Xvfb. Stops the services when the program ends.
set -eu
cd "$(dirname "$0")/.."
source scripts/services.sh
install_packages
[ -n "${DISPLAY:-}" ] || exec xvfb-run -a -s "-screen 0 1280x1024x24" bash "$0" "$@"
# The program and, beside it, the updater stand-in AutoUpdate.exe.
dotnet build stubs/AutoUpdate/AutoUpdate.csproj -nologo -v q
trap stop_services EXIT
start_services
export MONO_IOMAP=all
mono bin/Debug/net48/ElmeLix.exe
# An update ends the program after starting AutoUpdate.exe, which starts the program again: the
# services stay while either runs.
while pgrep -f "net48/(AutoUpdate|ElmeLix)\.exe" >/dev/null; do sleep 1; done
