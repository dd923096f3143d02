#!/bin/sh
# Starts the stand-in time relay (stubs/TimeRelay) behind a pseudo-terminal, the way a relay
# sits behind a USB serial adapter: socat joins the pty at PORT to the stand-in's stdin/stdout.
# The configurator must run with LD_PRELOAD=stubs/ptyioctl.so (built here), which stands in for
# the adapter's modem lines that Mono's SerialPort.Open sets.
# Usage (as root): stubs/relay.sh [FIRMWARE [VARIANT [PORT]]], defaults 3.41 0 /dev/ttyUSB0;
# VARIANT is the product variant code, odd for a semiconductor relay.
set -e
here=$(cd "$(dirname "$0")" && pwd)
gcc -shared -fPIC -O2 -o "$here/ptyioctl.so" "$here/ptyioctl.c" -ldl
dotnet build -nologo -v q "$here/TimeRelay/TimeRelay.csproj" >&2
exec socat pty,raw,echo=0,link="${3:-/dev/ttyUSB0}",ignoreeof \
    EXEC:"mono $here/TimeRelay/bin/Debug/net48/TimeRelay.exe ${1:-3.41} ${2:-0}"
