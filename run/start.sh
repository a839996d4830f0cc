#!/usr/bin/env bash
# Starts the fiscal printer controller in this folder, its working folder, with the printer
# stand-in (stubs/printer.sh) on ./COM1: what the printer receives lands in ./printer.out.
set -eu
cd "$(dirname "$0")"
dotnet build ../src/QUATELIX.csproj -nologo -v q
socat_pid=$(../stubs/printer.sh .)
trap 'kill "$socat_pid"' EXIT
xvfb=()
[ -n "${DISPLAY:-}" ] || xvfb=(xvfb-run -a)
LANG=it_IT.UTF-8 SHFPID=,1, LD_PRELOAD="$PWD/../stubs/modemlines.so" "${xvfb[@]}" mono ../src/bin/Debug/net48/QUATELIX.exe
