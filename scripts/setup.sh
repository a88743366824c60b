#!/usr/bin/env bash
# Installs from Debian what DataLink+ needs where it is missing (Mono, Xvfb, socat, gcc, DejaVu
# fonts, poppler-utils for the PDF tests), then builds every project and the ptymodem shim of the
# meter stand-in. Sourced by test.sh and start.sh; sets ROOT.
set -euo pipefail
ROOT=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
sudo=$([ "$(id -u)" = 0 ] || echo sudo)
need=()
command -v mono >/dev/null || need+=(mono-complete)
command -v Xvfb >/dev/null || need+=(xvfb)
command -v socat >/dev/null || need+=(socat)
command -v gcc >/dev/null || need+=(gcc)
command -v pdftotext >/dev/null || need+=(poppler-utils)
[ -f /usr/share/fonts/truetype/dejavu/DejaVuSans.ttf ] || need+=(fonts-dejavu-core)
if [ ${#need[@]} -gt 0 ]; then
  $sudo apt-get update -qq
  $sudo env DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi
dotnet build "$ROOT/DataLink+.slnx" -nologo -v q -clp:ErrorsOnly
mkdir -p "$ROOT/build"
gcc -shared -fPIC -o "$ROOT/build/ptymodem.so" "$ROOT/stubs/Meter/ptymodem.c" -ldl
PACKAGES=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
