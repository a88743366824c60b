#!/usr/bin/env bash
# Starts DataLink+ with its stand-ins: the meter on /dev/ttyUSB0 serving the sample data (or the
# data file given), the update server on 127.0.0.1:$UPDATE_PORT (8765) serving version
# $UPDATE_VERSION (5.30.5), whose address is written into the output folder's DataLink+.exe.config,
# and an Xvfb display :99 where no DISPLAY is set. Everything it started ends with the program.
source "$(dirname "$0")/setup.sh"
out="$ROOT/src/bin/Debug/net48"
port=${UPDATE_PORT:-8765}
endpoint="http://127.0.0.1:$port/api/datalink/version"
sed -i "/name=\"VersionEndpoint\"/,/<\/value>/ s|<value>.*</value>|<value>$endpoint</value>|" "$out/DataLink+.exe.config"
mono "$ROOT/stubs/UpdateServer/bin/Debug/net48/UpdateServer.exe" "$port" "${UPDATE_VERSION:-5.30.5}" "http://127.0.0.1:$port/downloads/datalink.zip" &
server=$!
setsid bash "$ROOT/stubs/Meter/serve.sh" "${1:-$ROOT/stubs/Meter/sample.txt}" &
meter=$!
trap 'kill $server -- -$meter 2>/dev/null' EXIT
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :99 -screen 0 1400x1000x24 &
  trap 'kill $server $! -- -$meter 2>/dev/null' EXIT
  export DISPLAY=:99
  echo "DataLink+ runs on the Xvfb display :99"
fi
sleep 2
cd "$out"
LD_PRELOAD="$ROOT/build/ptymodem.so" mono DataLink+.exe
