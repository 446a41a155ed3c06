#!/usr/bin/env bash
# The README's test command: builds everything, then runs both test assemblies with xunit's console
# runner under Mono and Xvfb, inside the test network namespaces of stubs/netns.sh (the
# ReaderLib.Net tests broadcast UDP, which must never leave those namespaces). Run as root.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build ReaderLib.slnx
xunit=${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe
log=$(mktemp)
bash stubs/netns.sh xvfb-run -a mono "$xunit" \
    tests/ReaderLib.Control.Tests/bin/Debug/net48/ReaderLib.Control.Tests.dll \
    tests/ReaderLib.Net.Tests/bin/Debug/net48/ReaderLib.Net.Tests.dll | tee "$log"
# xunit's summary, as one plain closing line
awk '/Total: /{for (i = 1; i < NF; i++) {v = $(i + 1); sub(",", "", v)
    if ($i == "Total:") t += v; if ($i == "Errors:" || $i == "Failed:") f += v; if ($i == "Skipped:") s += v}}
    END {print "tests: " t - f - s " passed, " f " failed, " s " skipped"}' "$log"
