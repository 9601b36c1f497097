#!/usr/bin/env bash
# Builds the whole suite and runs every test assembly under Mono and Xvfb.
set -eo pipefail
cd "$(dirname "$0")/.."
export LANG=pt_BR.UTF-8 MONO_IOMAP=all
dotnet build ixvivex.sln -v q -nologo
pkgs=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$pkgs/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
dlls=$(ls tests/*/bin/Debug/net48/*.Tests.dll)
set +e
xvfb-run -a mono "$runner" $dlls -parallel none -noshadow | tee /tmp/ixvivex-tests.log
rc=${PIPESTATUS[0]}
set -e
awk '/Total: *[0-9]+, Errors/ && !/GRAND/ { gsub(/,/, ""); for (i = 1; i <= NF; i++) { if ($i == "Total:") t += $(i+1); if ($i == "Errors:") e += $(i+1); if ($i == "Failed:") f += $(i+1); if ($i == "Skipped:") s += $(i+1) } }
     END { printf "%d passed, %d failed, %d skipped\n", t - f - e - s, f + e, s }' /tmp/ixvivex-tests.log
exit $rc
