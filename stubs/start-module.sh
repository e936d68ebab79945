#!/usr/bin/env bash
# Starts the radio module stand-in (stubs/ModuleStub, no real module exists here) behind a
# pseudo-terminal that socat links at a serial port name, where the program finds it.
#   stubs/start-module.sh [PORT] [stand-in options]
#   stubs/start-module.sh                                      module on /dev/ttyUSB0
#   stubs/start-module.sh /dev/ttyUSB1 --bootloader image.out  bootloader, as "switch off, press
#                                                              the button, switch on" gives it
# Builds the stand-in and stubs/libptyfix.so (for LD_PRELOAD, see ptyfix.c) when they are missing.
set -e
here=$(cd "$(dirname "$0")" && pwd)
port=${1:-/dev/ttyUSB0}
shift || true
exe=$here/ModuleStub/bin/Debug/net48/ModuleStub.exe
if [ ! -f "$exe" ] || [ ! -f "$here/libptyfix.so" ]; then
	dotnet build "$here/ModuleStub" >&2
fi
exec socat pty,raw,echo=0,link="$port" EXEC:"'mono $exe $*'"
