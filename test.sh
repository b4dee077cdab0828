#!/usr/bin/env bash
# Builds everything and runs the tests under Xvfb, with the serial shim preloaded so that Mono's
# SerialPort opens the pty that the test fixture links as COM1.
set -eu
here=$(cd "$(dirname "$0")" && pwd)
gcc -shared -fPIC -O2 -o "$here/stubs/serialshim/libserialshim.so" "$here/stubs/serialshim/serialshim.c" -ldl
xvfb-run -a -s "-screen 0 1280x1024x24" env LD_PRELOAD="$here/stubs/serialshim/libserialshim.so" \
    dotnet test "$here/tests/WindowsFormsAppMenu.Tests" "$@"
