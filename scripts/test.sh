#!/usr/bin/env bash
# Builds ElmeLix and runs its tests on this machine: installs what is missing, starts the
# services on loopback, runs the tests under Xvfb and Mono, stops what it started.
set -eu
cd "$(dirname "$0")/.."
source scripts/services.sh
install_packages
# The program and, beside it, the updater stand-in AutoUpdate.exe.
dotnet build stubs/AutoUpdate/AutoUpdate.csproj -nologo -v q
trap stop_services EXIT
start_services
export MONO_IOMAP=all
xvfb-run -a dotnet test tests/ElmeLix.Tests/ElmeLix.Tests.csproj -nologo "$@"
