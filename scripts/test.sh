#!/usr/bin/env bash
# Installs what is missing, builds everything and runs the tests under Mono (on Xvfb when there is
# no display). Its last line is "N passed, N failed".
set -u
cd "$(dirname "$0")/.."
bash scripts/install.sh || exit 1
dotnet build Hydro_Test_Software.slnx -nologo -v q -clp:ErrorsOnly || exit 1
# The preload library that lets Mono's SerialPort open the gauge stand-in's pseudo-terminal.
mkdir -p stubs/Gauge/bin
gcc -shared -fPIC -o stubs/Gauge/bin/libmodemlines.so stubs/Gauge/modemlines.c -ldl || exit 1

started=""
if [ -z "${DISPLAY:-}" ]; then
  export DISPLAY=:97
  Xvfb :97 -screen 0 1600x1000x24 -nolisten tcp >/dev/null 2>&1 &
  started=$!
  sleep 1
fi

runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
out=$(mktemp)
LD_PRELOAD=$PWD/stubs/Gauge/bin/libmodemlines.so MONO_IOMAP=all timeout 1800 mono "$runner" tests/Hydro_Test_Software.Tests/bin/Debug/net48/Hydro_Test_Software.Tests.dll \
  -noshadow -parallel none -nologo 2>&1 | tee "$out"
[ -n "$started" ] && kill "$started" 2>/dev/null

total=$(grep -oE "Total: [0-9]+" "$out" | tail -1 | grep -oE "[0-9]+")
failed=$(grep -oE "Failed: [0-9]+" "$out" | tail -1 | grep -oE "[0-9]+")
errors=$(grep -oE "Errors: [0-9]+" "$out" | tail -1 | grep -oE "[0-9]+")
skipped=$(grep -oE "Skipped: [0-9]+" "$out" | tail -1 | grep -oE "[0-9]+")
total=${total:-0}; failed=$(( ${failed:-0} + ${errors:-0} )); skipped=${skipped:-0}
[ "$total" -gt 0 ] || failed=$(( failed + 1 ))
rm -f "$out"
echo "$(( total - ${failed:-0} - skipped )) passed, $failed failed"
[ "$failed" -eq 0 ]
