#!/usr/bin/env bash
# Starts the device stand-in of stubs/ (default /dev/ttyUSB9, 64 x 32; arguments go to it), then
# the program; when the window closes, the stand-in is stopped. Run ./build.sh first.
set -eu
cd "$(dirname "$0")"
python3 -u stubs/device.py "$@" &
device=$!
trap 'kill $device 2>/dev/null || true' EXIT
sleep 0.5
cd src/EzDisplay/bin/Debug
MONO_IOMAP=all LD_PRELOAD="$OLDPWD/stubs/ptyshim.so" mono EzDisplay.exe
