#!/usr/bin/env bash
# Builds the program and its tests, starts the printer stand-in (stubs/printer.sh) in a folder of its
# own and runs the tests under Mono in Xvfb; exits non-zero when the build or a test fails.
set -eu
cd "$(dirname "$0")/.."
dotnet build tests/QUATELIX.Tests.csproj -nologo -v q
PRINTER_DIR=$(mktemp -d)
export PRINTER_DIR
socat_pid=$(stubs/printer.sh "$PRINTER_DIR")
trap 'kill "$socat_pid"; rm -rf "$PRINTER_DIR"' EXIT
runner=${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
LANG=it_IT.UTF-8 SHFPID=,1, LD_PRELOAD="$PWD/stubs/modemlines.so" \
    xvfb-run -a bash -c 'openbox & sleep 1; exec mono "$0" "$1" -parallel none' "$runner" tests/bin/Debug/net48/QUATELIX.Tests.dll
