#!/usr/bin/env bash
# Stand-in for the fiscal printer (RCH, EPSON or Custom) on its serial port: a virtual serial line.
# socat makes a pseudo-terminal linked as DIR/COM1 (the name that QUATELIXSetup<N>.txt gives as the
# port) and appends every byte the program writes to it to DIR/printer.out, which is
# what the printer received. It builds modemlines.so beside this script (the modem lines that a
# pseudo-terminal lacks): the program must run with LD_PRELOAD pointing at it.
# Usage: stubs/printer.sh DIR   (starts in the background, prints socat's pid)
set -eu
here=$(cd "$(dirname "$0")" && pwd)
dir=$(cd "${1:?usage: printer.sh DIR}" && pwd)
[ "$here/modemlines.so" -nt "$here/modemlines.c" ] || gcc -shared -fPIC -o "$here/modemlines.so" "$here/modemlines.c" -ldl
socat -u "pty,raw,echo=0,link=$dir/COM1,ignoreeof" "open:$dir/printer.out,creat,append" >/dev/null &
for _ in $(seq 50); do [ -e "$dir/COM1" ] && break; sleep 0.1; done
echo $!
