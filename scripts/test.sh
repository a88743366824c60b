#!/usr/bin/env bash
# Installs what is missing, builds, and runs the xunit tests under Mono, on an Xvfb display where
# none is set, with the ptymodem shim preloaded for the tests that talk to the meter stand-in.
source "$(dirname "$0")/setup.sh"
cd "$ROOT/tests/DataLink.Tests/bin/Debug/net48"
run=(timeout 1200 env LD_PRELOAD="$ROOT/build/ptymodem.so"
     mono "$PACKAGES/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe" DataLink+.Tests.dll "$@")
if [ -z "${DISPLAY:-}" ]; then xvfb-run -a -s "-screen 0 1400x1000x24" "${run[@]}"; else "${run[@]}"; fi
