#!/usr/bin/env bash
# Stand-in for the meter on a serial port: builds the LD_PRELOAD shim (ptymodem.c) when it is
# missing, then serves Meter.exe with the given data file on a pseudo-terminal linked at
# /dev/ttyUSB0 (or $METER_PORT), so that Mono's SerialPort.GetPortNames lists it. socat ends when
# the program closes the port, so it is started again in a loop. Usage: serve.sh [data file]
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
root=$(cd "$here/../.." && pwd)
data=$(realpath "${1:-$here/sample.txt}")
port=${METER_PORT:-/dev/ttyUSB0}
mkdir -p "$root/build"
[ -f "$root/build/ptymodem.so" ] || gcc -shared -fPIC -o "$root/build/ptymodem.so" "$here/ptymodem.c" -ldl
meter="$here/bin/Debug/net48/Meter.exe"
while true; do
  socat pty,raw,echo=0,link="$port" EXEC:"mono $meter $data" || sleep 1
done
