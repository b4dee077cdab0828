#!/usr/bin/env bash
# Starts the monitor under Mono with its stand-ins. Builds what is missing or older than its
# sources, prepares the working folder run/ (git-ignored), starts socat and the chamber simulator
# (IDs 1, 2 and 3) there, and runs the program with the serial shim preloaded on the current
# display. The simulator and socat stop when the program ends.
set -eu
here=$(cd "$(dirname "$0")" && pwd)
app=$here/src/bin/Debug/net48/WindowsFormsAppMenu.exe
sim=$here/stubs/ChamberSim/bin/Debug/net48/ChamberSim.exe
shim=$here/stubs/serialshim/libserialshim.so

if [ ! -f "$app" ] || [ -n "$(find "$here/src" "$here/stubs" -name '*.cs' -newer "$app")" ]; then
    dotnet build "$here/src/WindowsFormsAppMenu.csproj" -nologo -v q
fi
if [ ! -f "$sim" ] || [ "$here/stubs/ChamberSim/Program.cs" -nt "$sim" ]; then
    dotnet build "$here/stubs/ChamberSim/ChamberSim.csproj" -nologo -v q
fi
if [ ! -f "$shim" ] || [ "$here/stubs/serialshim/serialshim.c" -nt "$shim" ]; then
    gcc -shared -fPIC -O2 -o "$shim" "$here/stubs/serialshim/serialshim.c" -ldl
fi

# The program's C:\US9256\... paths are plain file names with backslashes in the working folder.
mkdir -p "$here/run"
cd "$here/run"
cp "$here/src/圖檔/Zoom_1.jpg" 'C:\US9256\圖檔\Zoom_1.jpg'
cp "$here/src/圖檔/Zoom_2.jpg" 'C:\US9256\圖檔\Zoom_2.jpg'

socat pty,raw,echo=0,link=COM1 pty,raw,echo=0,link=DEV &
socat_pid=$!
for _ in $(seq 50); do [ -e COM1 ] && [ -e DEV ] && break; sleep 0.1; done
# The simulator reads "ID REGISTER VALUE" lines from the fifo sim.in: echo "1 5500 1" > run/sim.in
rm -f sim.in; mkfifo sim.in
mono "$sim" ./DEV 1 2 3 <> sim.in >> sim.log 2>&1 &
sim_pid=$!
wm_pid=
# Signing in hands back to the main window through its Activated event, which needs a window
# manager: on a bare X server (xvfb-run) openbox is started when it is installed.
if ! xprop -root _NET_SUPPORTING_WM_CHECK 2>/dev/null | grep -q 'window id' && command -v openbox >/dev/null; then
    openbox >/dev/null 2>&1 &
    wm_pid=$!
fi
trap 'kill $sim_pid $socat_pid $wm_pid 2>/dev/null || true' EXIT

LD_PRELOAD=$shim mono "$app"
