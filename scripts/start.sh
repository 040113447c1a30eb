#!/usr/bin/env bash
# Starts the program on the current display, or on Xvfb where there is none.
# Usage: bash scripts/start.sh [file.dat|file.rpt]
set -u
cd "$(dirname "$0")/.."
[ -f src/bin/Debug/net48/Hydro_Test_Software.exe ] || dotnet build Hydro_Test_Software.slnx -nologo -v q -clp:ErrorsOnly || exit 1
# The folder that the installer would make: CommonApplicationData is /usr/share under Mono.
mkdir -p /usr/share/HydroApp/Firmware

started=""
if [ -z "${DISPLAY:-}" ]; then
  export DISPLAY=:98
  Xvfb :98 -screen 0 1600x1000x24 -nolisten tcp >/dev/null 2>&1 &
  started=$!
  sleep 1
fi

MONO_IOMAP=all mono src/bin/Debug/net48/Hydro_Test_Software.exe "$@"
[ -n "$started" ] && kill "$started" 2>/dev/null
exit 0
