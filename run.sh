#!/bin/bash
# Starts the program against the stand-ins in stubs/: the analog unit on a socat pty pair
# (/tmp/analogscope-port is the program's end) and the FTDI jig as /tmp/analogscope-jig.pins.
set -e
cd "$(dirname "$0")"
[ -f src/bin/Debug/net48/AnalogScope.exe ] || dotnet build src/AnalogScope.csproj
[ stubs/ptylink.c -ot stubs/ptylink.so ] || gcc -shared -fPIC -o stubs/ptylink.so stubs/ptylink.c -ldl

socat pty,raw,echo=0,link=/tmp/analogscope-port pty,raw,echo=0,link=/tmp/analogscope-unit &
SOCAT=$!
trap 'kill $UNIT $SOCAT 2>/dev/null' EXIT
while [ ! -e /tmp/analogscope-unit ]; do sleep 0.1; done
python3 stubs/analog_unit.py /tmp/analogscope-unit /tmp/analogscope-jig.pins /tmp/analogscope-unit.json &
UNIT=$!

LD_PRELOAD="$PWD/stubs/ptylink.so" FTD2XX_PINS=/tmp/analogscope-jig.pins \
    mono src/bin/Debug/net48/AnalogScope.exe
