#!/usr/bin/env bash
# Starts the program on the current display, or on Xvfb where there is none.
# Usage: bash scripts/start.sh [file.dat|file.rpt]
# The gauge stand-in runs on /dev/ttyUSB$GAUGE_DEVICE (default 0) with the memory file $GAUGE_MEMORY
# (default stubs/Gauge/example-memory.txt) while the program runs.
set -u
cd "$(dirname "$0")/.."
[ -f src/bin/Debug/net48/Hydro_Test_Software.exe ] && [ -f stubs/Gauge/bin/Debug/net48/Gauge.exe ] ||
  dotnet build Hydro_Test_Software.slnx -nologo -v q -clp:ErrorsOnly || exit 1
# The preload library that lets Mono's SerialPort open the stand-in's pseudo-terminal.
mkdir -p stubs/Gauge/bin
gcc -shared -fPIC -o stubs/Gauge/bin/libmodemlines.so stubs/Gauge/modemlines.c -ldl || exit 1
# The folder that the installer would make: CommonApplicationData is /usr/share under Mono.
mkdir -p /usr/share/HydroApp/Firmware

started=""
if [ -z "${DISPLAY:-}" ]; then
  export DISPLAY=:98
  Xvfb :98 -screen 0 1600x1000x24 -nolisten tcp >/dev/null 2>&1 &
  started=$!
  sleep 1
fi

# The gauge stand-in: socat joins a pseudo-terminal linked as /dev/ttyUSB<n> to Gauge.exe.
port=/dev/ttyUSB${GAUGE_DEVICE:-0}
memory=$(realpath "${GAUGE_MEMORY:-stubs/Gauge/example-memory.txt}")
log=$(mktemp)
socat PTY,link="$port",raw,echo=0 "EXEC:mono $PWD/stubs/Gauge/bin/Debug/net48/Gauge.exe $memory" 2>"$log" &
gauge=$!
for i in $(seq 100); do grep -q ready "$log" && break; sleep 0.1; done
echo "Gauge stand-in on $port"

LD_PRELOAD=$PWD/stubs/Gauge/bin/libmodemlines.so MONO_IOMAP=all mono src/bin/Debug/net48/Hydro_Test_Software.exe "$@"
kill "$gauge" 2>/dev/null
wait "$gauge" 2>/dev/null
rm -f "$log"
[ -n "$started" ] && kill "$started" 2>/dev/null
exit 0
